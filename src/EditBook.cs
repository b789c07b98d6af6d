/*
 * Builds a small fixed dialog with one NumericUpDown limited to 0 through 100 and OK and Cancel
 * buttons whose DialogResult closes it; Enter and Escape press them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {
	/// <summary>
	/// 定跡手の確率(%)を編集する。0 はその手を削除する
	/// </summary>
	public class EditBook : Form {
		private IContainer components;
		private Label lblFreq;
		internal NumericUpDown nudFreq;
		private Button btnOK;
		private Button btnCancel;

		public EditBook() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.lblFreq = new Label();
			this.nudFreq = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((ISupportInitialize)this.nudFreq).BeginInit();
			this.SuspendLayout();
			this.lblFreq.AutoSize = true;
			this.lblFreq.Location = new Point(12, 16);
			this.lblFreq.Name = "lblFreq";
			this.lblFreq.Text = "確率(%)";
			this.nudFreq.Location = new Point(80, 12);
			this.nudFreq.Maximum = 100;
			this.nudFreq.Minimum = 0;
			this.nudFreq.Name = "nudFreq";
			this.nudFreq.Size = new Size(60, 19);
			this.nudFreq.TabIndex = 0;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(12, 44);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(60, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(80, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(70, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(162, 78);
			this.Controls.Add(this.lblFreq);
			this.Controls.Add(this.nudFreq);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditBook";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "定跡の編集";
			((ISupportInitialize)this.nudFreq).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
