/*
 * Holds the kifu-database state: the loaded games' moves and headers, the candidate next moves
 * with their counts and results, and the users behind each candidate; the button switches book
 * mode off and then toggles this mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 棋譜DB: 棋譜数、各棋譜の指し手、[先手, 後手, 開始日, 勝敗]、次の手の一覧[移動元, 移動先, 局数, 先手勝, 後手勝, 数字のx, y]、その使用者
		bool onKifuDB;
		int numKifuDB;
		byte[][] aryKifuDB;
		string[,] strKifuDB;
		int numDBmove;
		/// <summary>
		/// There is room for MAXDBMOVE candidate moves, each with the seven columns listed above.
		/// </summary>
		int[,] aryDBmove = new int[MAXDBMOVE, 7];
		int iDBmove;
		KifuDBMember[][] kifuDBmember = newKifuDBmember();
		int[] numKifuDBmember = new int[MAXDBMOVE];
		int[][] sortKifuDBmember = new int[MAXDBMOVE][];
		Color colNormal = Color.LightGreen;
		Color colKifuDB = Color.LightSkyBlue;
		Color colBook = Color.Orange;

		// 次の手ごとの使用者(addMember は 2000 人目以降を最後の欄に上書きする)
		static KifuDBMember[][] newKifuDBmember() {
			KifuDBMember[][] a = new KifuDBMember[MAXDBMOVE][];
			// All 2000 slots per candidate are allocated up front.
			for (int i = 0; i < MAXDBMOVE; i++) a[i] = new KifuDBMember[2000];
			return a;
		}

		void tsbKifuDB_Click(object sender, EventArgs e) {
			// Book mode is switched off before the database mode is toggled.
			setBookMode(false, true);
			setKifuDBMode(!onKifuDB);
		}
	}
}
