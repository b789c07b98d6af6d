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
		int[,] aryDBmove = new int[MAXDBMOVE, 7];
		int iDBmove;
		KifuDBMember[][] kifuDBmember = new KifuDBMember[MAXDBMOVE][];
		int[] numKifuDBmember = new int[MAXDBMOVE];
		int[][] sortKifuDBmember = new int[MAXDBMOVE][];
		Color colNormal = Color.LightGreen;
		Color colKifuDB = Color.LightSkyBlue;
		Color colBook = Color.Orange;

		void tsbKifuDB_Click(object sender, EventArgs e) { }
	}
}
