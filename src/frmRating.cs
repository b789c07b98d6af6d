/*
 * Shows the rating list in a fixed details view, with one row per player in the given order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {

	/// <summary>
	/// 棋士のレーティング一覧を表示するフォーム
	/// </summary>
	public class frmRating : Form {
		internal ListView lvwRating;
		private Button btnClose;

		// list はレーティングの高い順
		internal frmRating(kishi[] list) {
			InitializeComponent();
			// Rank is the list position plus one, so equal ratings still get different ranks.
			for (int i = 0; i < list.Length; i++) {
				lvwRating.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), list[i].name, list[i].rating.ToString(),
					list[i].win.ToString(), list[i].lose.ToString(), list[i].firstyear.ToString() }));
			}
			this.Text = "レーティング " + list.Length + "名";
		}

		private void InitializeComponent() {
			this.lvwRating = new ListView();
			this.btnClose = new Button();
			this.SuspendLayout();
			//
			// lvwRating
			//
			this.lvwRating.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvwRating.Columns.Add("順位", 50, HorizontalAlignment.Right);
			this.lvwRating.Columns.Add("棋士", 140);
			this.lvwRating.Columns.Add("レーティング", 90, HorizontalAlignment.Right);
			this.lvwRating.Columns.Add("勝", 50, HorizontalAlignment.Right);
			this.lvwRating.Columns.Add("敗", 50, HorizontalAlignment.Right);
			this.lvwRating.Columns.Add("初年", 60, HorizontalAlignment.Right);
			this.lvwRating.FullRowSelect = true;
			this.lvwRating.GridLines = true;
			this.lvwRating.Location = new Point(12, 12);
			this.lvwRating.Name = "lvwRating";
			this.lvwRating.Size = new Size(460, 400);
			this.lvwRating.TabIndex = 0;
			this.lvwRating.View = View.Details;
			//
			// btnClose
			//
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.Location = new Point(379, 420);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(93, 29);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			//
			// frmRating
			//
			this.ClientSize = new Size(484, 461);
			this.Controls.Add(this.lvwRating);
			this.Controls.Add(this.btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRating";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "レーティング";
			this.ResumeLayout(false);
		}

		private void btnClose_Click(object sender, EventArgs e) {
			this.Close();
		}
	}
}
