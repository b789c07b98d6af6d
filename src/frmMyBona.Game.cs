using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		void cmdStart(object sender, EventArgs e) { }
		void cmdHalt(object sender, EventArgs e) { }
		void PlayerSelected(object sender, EventArgs e) { }
		void timer_Tick(object sender, EventArgs e) { }
		void tsbMoveNow_Click(object sender, EventArgs e) { }
		void tsbHint_Click(object sender, EventArgs e) { }
		void mnuTejun_Click(object sender, EventArgs e) { }
		void mnuCopy3_Click(object sender, EventArgs e) { }
		void picScore_Paint(object sender, PaintEventArgs e) { }
		void mnuContStart_Click(object sender, EventArgs e) { }
		void mnuAnalysis_Click(object sender, EventArgs e) { }
		void cmdReadText(object sender, EventArgs e) { }

		// 人間が盤上で指してよいか(対局中は人間の手番だけ)
		bool humanTurn() {
			return true;
		}

		// 盤上で手が指されたあと(駒音、時計、次の手番)
		void afterMove() {
		}
	}
}
