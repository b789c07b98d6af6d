/*
 * Builds a centered window with its maximize box off, whose single list box fills the client area
 * and scrolls sideways for long lines.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona
{
    public class frmTejun : Form
    {
        private IContainer components;
        /// <summary>
        /// Internal access lets other classes in the same assembly reach this list.
        /// </summary>
        internal ListBox lstTejun;

        public frmTejun()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstTejun = new ListBox();
            this.SuspendLayout();
            // 
            // lstTejun
            // 
            this.lstTejun.Dock = DockStyle.Fill;
            this.lstTejun.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lstTejun.FormattingEnabled = true;
            this.lstTejun.HorizontalScrollbar = true;
            this.lstTejun.ItemHeight = 15;
            this.lstTejun.Location = new Point(0, 0);
            this.lstTejun.Margin = new Padding(4, 4, 4, 4);
            this.lstTejun.Name = "lstTejun";
            this.lstTejun.Size = new Size(552, 320);
            this.lstTejun.TabIndex = 0;
            // 
            // frmTejun
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(552, 320);
            this.Controls.Add(this.lstTejun);
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "frmTejun";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "読み手順";
            this.ResumeLayout(false);
        }
    }
}
