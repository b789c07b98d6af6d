/*
 * Tiny tool window of two stacked buttons whose DialogResult, Yes or No, becomes the result when
 * shown modally; with a manual start position the caller sets where it appears.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace MyBona {
    public class Promote : Form {
        private IContainer components;
        private Button btnY;
        private Button btnN;

        public Promote() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnY = new Button();
            this.btnN = new Button();
            this.SuspendLayout();
            this.btnY.DialogResult = DialogResult.Yes;
            this.btnY.FlatStyle = FlatStyle.Flat;
            this.btnY.Location = new Point(-1, -1);
            this.btnY.Name = "btnY";
            this.btnY.Size = new Size(44, 23);
            this.btnY.TabIndex = 0;
            this.btnY.Text = "成";
            this.btnY.UseVisualStyleBackColor = true;
            this.btnN.DialogResult = DialogResult.No;
            this.btnN.FlatStyle = FlatStyle.Flat;
            this.btnN.Location = new Point(-1, 21);
            this.btnN.Name = "btnN";
            this.btnN.Size = new Size(44, 23);
            this.btnN.TabIndex = 1;
            this.btnN.Text = "不成";
            this.btnN.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(42, 44);
            this.ControlBox = false;
            this.Controls.Add(this.btnN);
            this.Controls.Add(this.btnY);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Promote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
