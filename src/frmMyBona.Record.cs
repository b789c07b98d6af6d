using System;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 指し手の文字列(オプションの指し手表現: CSA / KIF / KI2)。ban は指す前の局面
		string moveStr(int side, int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote, int prevSuji, int prevDan, int[] ban) {
			switch (FOption.cboMoveStr.SelectedIndex) {
			case 0:
				return (side == 0 ? "+" : "-") + fromSuji + fromDan + toSuji + toDan + Tool.koma2Str(koma, false);
			case 2:
				int[] board = new int[121];
				for (int suji = 0; suji <= 10; suji++) {
					for (int dan = 0; dan <= 10; dan++) board[suji * 11 + dan] = 1 <= suji && suji <= 9 && 1 <= dan && dan <= 9 ? ban[(suji - 1) * 9 + dan] : 48;
				}
				return (side == 0 ? "▲" : "△") + Tool.Te2KI2Str(fromSuji, fromDan, toSuji, toDan, koma, promote, prevSuji, prevDan, board);
			default:
				return (side == 0 ? "▲" : "△") + Tool.Te2KIFStr(fromSuji, fromDan, toSuji, toDan, koma, promote, prevSuji, prevDan);
			}
		}

		// 棋譜リストの k 手目の行
		string kifuLine(int k) {
			return (k + 1).ToString().PadLeft(4) + " " + moveStr(Kifu[k, 0], Kifu[k, 1], Kifu[k, 2], Kifu[k, 3], Kifu[k, 4], Kifu[k, 5], Kifu[k, 6],
				k > 0 ? Kifu[k - 1, 3] : 0, k > 0 ? Kifu[k - 1, 4] : 0, getBan(k));
		}

		// 棋譜リストを作り直す(指し手表現の変更、棋譜の読み込み)
		void setKifuList() {
			while (listKifu.Items.Count > 1) listKifu.Items.RemoveAt(1);
			for (int k = 0; k < KifuTesu; k++) listKifu.Items.Add(kifuLine(k));
			listKifu.SelectedIndex = Math.Min(Tesu, listKifu.Items.Count - 1);
		}

		// tesu 手目に指し手を記録し、その後の棋譜を消す
		void appendKifu(int tesu, int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote) {
			Kifu[tesu, 0] = Sente0 == (tesu % 2 == 0) ? 0 : 1;
			Kifu[tesu, 1] = fromSuji;
			Kifu[tesu, 2] = fromDan;
			Kifu[tesu, 3] = toSuji;
			Kifu[tesu, 4] = toDan;
			Kifu[tesu, 5] = koma;
			Kifu[tesu, 6] = promote;
			Kifu[tesu, 7] = Kifu[tesu, 8] = 0;
			KifuTesu = tesu + 1;
			tailor = string.Empty;
			while (listKifu.Items.Count > tesu + 1) listKifu.Items.RemoveAt(tesu + 1);
			listKifu.Items.Add(kifuLine(tesu));
		}

		// Tesu の局面で指し手を指し、次の局面へ進む
		void playMove(int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote) {
			appendKifu(Tesu, fromSuji, fromDan, toSuji, toDan, koma, promote);
			int[] ban = getBan(Tesu);
			int[] dai = getDai(Tesu);
			Tool.makeMove(ban, dai, fromSuji, fromDan, toSuji, toDan, koma);
			setPosition(Tesu + 1, ban, dai);
			setTesu(Tesu + 1);
			afterMove();
		}

		void mnuOpen_Click(object sender, EventArgs e) { }
		void mnuSave_Click(object sender, EventArgs e) { }
		void mnuSaveBoard_Click(object sender, EventArgs e) { }
		void mnuSaveImage_Click(object sender, EventArgs e) { }
		void mnuPaste_Click(object sender, EventArgs e) { }
		void mnuCopyKifu(object sender, EventArgs e) { }
		void mnuCopyBoard(object sender, EventArgs e) { }
	}
}
