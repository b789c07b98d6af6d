/*
 * Edits a list of engines, each a two-element array of name then path, shown as rows of a
 * two-column ListView. The constructor fills rows from the given list without changing it, Add and
 * Delete change rows, and the name box edits the selected row's first column; getEngines builds a
 * new list from the rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MyBona {
	// エンジン管理: 登録されたエンジン(名前と実行ファイルのパス)の一覧を編集する
	public class frmEngine : Form {
		private System.ComponentModel.IContainer components;
		private OpenFileDialog openFileDialog;
		private ListView lvwEngine;
		private ColumnHeader colName;
		private ColumnHeader colPath;
		private Label lblName;
		private TextBox txtName;
		private Button btnAdd;
		private Button btnDelete;
		private Button btnOK;
		private Button btnCancel;

		// list の写しを編集する
		public frmEngine(List<string[]> list) {
			InitializeComponent();
			foreach (string[] engine in list) lvwEngine.Items.Add(new ListViewItem(engine));
		}

		// 編集後の一覧(OK のとき呼び出し側が受け取る)
		internal List<string[]> getEngines() {
			List<string[]> list = new List<string[]>();
			foreach (ListViewItem item in lvwEngine.Items) list.Add(new string[] { item.Text, item.SubItems[1].Text });
			return list;
		}

		private void btnAdd_Click(object sender, EventArgs e) {
			openFileDialog.FileName = string.Empty;
			if (openFileDialog.ShowDialog() != DialogResult.OK) return;
			string path = openFileDialog.FileName;
			// The default name is the file name without extension; the new row is selected and its
			// name highlighted so typing replaces it.
			ListViewItem item = lvwEngine.Items.Add(new ListViewItem(new string[] { Path.GetFileNameWithoutExtension(path), path }));
			lvwEngine.SelectedIndices.Clear();
			item.Selected = true;
			txtName.Focus();
			txtName.SelectAll();
		}

		private void btnDelete_Click(object sender, EventArgs e) {
			if (lvwEngine.SelectedItems.Count > 0) lvwEngine.Items.Remove(lvwEngine.SelectedItems[0]);
			// Called directly so the name box and Delete button follow the selection after a
			// removal.
			lvwEngine_SelectedIndexChanged(sender, e);
		}

		private void lvwEngine_SelectedIndexChanged(object sender, EventArgs e) {
			bool selected = lvwEngine.SelectedItems.Count > 0;
			// Setting Text raises txtName_TextChanged, which writes the same text back to the
			// selected row; with no selection it writes nothing.
			txtName.Text = selected ? lvwEngine.SelectedItems[0].Text : string.Empty;
			txtName.Enabled = btnDelete.Enabled = selected;
		}

		private void txtName_TextChanged(object sender, EventArgs e) {
			if (lvwEngine.SelectedItems.Count > 0) lvwEngine.SelectedItems[0].Text = txtName.Text;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.lvwEngine = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colPath = new System.Windows.Forms.ColumnHeader();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "実行ファイル(*.exe)|*.exe|すべてのファイル(*.*)|*.*";
			// 
			// lvwEngine
			// 
			this.lvwEngine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colPath});
			this.lvwEngine.FullRowSelect = true;
			this.lvwEngine.HideSelection = false;
			this.lvwEngine.Location = new System.Drawing.Point(12, 12);
			this.lvwEngine.MultiSelect = false;
			this.lvwEngine.Name = "lvwEngine";
			this.lvwEngine.Size = new System.Drawing.Size(520, 180);
			this.lvwEngine.TabIndex = 0;
			this.lvwEngine.UseCompatibleStateImageBehavior = false;
			this.lvwEngine.View = System.Windows.Forms.View.Details;
			this.lvwEngine.SelectedIndexChanged += new System.EventHandler(this.lvwEngine_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.Text = "名前";
			this.colName.Width = 140;
			// 
			// colPath
			// 
			this.colPath.Text = "パス";
			this.colPath.Width = 370;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 207);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(37, 15);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "名前";
			// 
			// txtName
			// 
			this.txtName.Enabled = false;
			this.txtName.Location = new System.Drawing.Point(60, 204);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 22);
			this.txtName.TabIndex = 2;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(336, 201);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(94, 28);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "追加";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(438, 201);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(94, 28);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "削除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(336, 245);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(94, 28);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(438, 245);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(94, 28);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmEngine
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(544, 285);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lvwEngine);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEngine";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "エンジン管理";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
