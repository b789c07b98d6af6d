/*
 * Round-trips game records through the form's readers and writers. A 23-move KIF text with
 * captures, drops and promotions is read, written in three formats, reopened, and compared move by
 * move together with the header fields and the ending. Other tests check that a handicap start and
 * the side to move survive saving, and that pasted USI move lists, sfen, CSA and KIF board text
 * load. Positions are compared with Tool.isSamePosition on the board and stand arrays that getBan
 * and getDai return for a ply.
 */
using System.IO;
using System.Text;
using Xunit;

namespace MyBona.Tests {
	public class RecordTests {
		// 23 手: 取る手、打つ手、成る手を含む
		const string kif = "手合割：平手\n先手：甲\n後手：乙\n手数----指手---------消費時間--\n" +
			"1 ７六歩(77)\n2 ３四歩(33)\n3 ２二角成(88)\n4 同　銀(31)\n5 ２六歩(27)\n6 ８四歩(83)\n7 ２五歩(26)\n8 ８五歩(84)\n" +
			"9 ４八銀(39)\n10 ３三銀(22)\n11 ５五角打\n12 ７二銀(71)\n13 ７三角成(55)\n14 同　桂(81)\n15 ７七桂(89)\n16 ６四角打\n" +
			"17 ６八玉(59)\n18 ３七角成(64)\n19 同　桂(29)\n20 ５五角打\n21 ４六角打\n22 同　角(55)\n23 同　歩(47)\n24 投了\n";

		static Form open() {
			Form f = new Form();
			f.Call("readKifu", kif, "KIF");
			return f;
		}

		static bool samePosition(Form f, int[] ban, int[] dai, bool sente) {
			// Compares the record's start, ply 0, and its side to move. After a board paste, the
			// pasted position is that start.
			return Tool.isSamePosition((int[])f.Call("getBan", 0), (int[])f.Call("getDai", 0), (bool)f.Call("Sente"), ban, dai, sente);
		}

		[Fact]
		public void SavedRecordOpensToSameMovesAndInfo() {
			using (Form f = open()) {
				// Kifu is the form's own array, which reopening overwrites, so a copy is kept as
				// the reference for every format.
				int[,] kifu = (int[,])f.Get<int[,]>("Kifu").Clone();
				Assert.Equal(23, f.Get<int>("KifuTesu"));
				Assert.Equal(1, kifu[2, 6]);
				Assert.Equal("乙", f.F.txtKifu1.Text);
				f.F.txtKifu9.Text = "備考テスト";
				string path = Path.GetTempFileName();
				foreach (string fmt in new[] { "CSA", "KIF", "KI2" }) {
					f.Call("writeKifu", path + "." + fmt, fmt);
					// The note is cleared before each reopen, so finding it again shows it was
					// read from the file.
					f.F.txtKifu9.Text = "";
					f.Call("openKifu", path + "." + fmt);
					File.Delete(path + "." + fmt);
					Assert.Equal(23, f.Get<int>("KifuTesu"));
					for (int k = 0; k < 23; k++) {
						for (int j = 0; j <= 6; j++) Assert.Equal(kifu[k, j], f.Get<int[,]>("Kifu")[k, j]);
					}
					Assert.Equal("甲", f.F.txtKifu0.Text);
					Assert.Equal("備考テスト", f.F.txtKifu9.Text);
					Assert.Equal("投了", f.Get<string>("tailor"));
				}
				File.Delete(path);
				// 時間切れで終わる KIF も結果まで読む
				f.Call("readKifu", kif.Replace("24 投了", "24 時間切れ"), "KIF");
				Assert.Empty(f.Messages);
				Assert.Equal(23, f.Get<int>("KifuTesu"));
				Assert.Equal("時間切れ", f.Get<string>("tailor"));
				// 新しい棋譜は前の棋譜情報と評価値を持ち越さない
				f.Get<int?[]>("scores")[5] = 300;
				f.F.cboTeai.SelectedIndex = 1;
				Assert.Equal("", f.F.txtKifu0.Text);
				Assert.Null(f.Get<int?[]>("scores")[5]);
			}
		}

		[Fact]
		public void HandicapRecordKeepsStartAndSideToMove() {
			using (Form f = new Form()) {
				f.F.cboTeai.SelectedIndex = 1;
				f.Call("playMove", 1, 3, 1, 4, 33, 0);
				f.Call("playMove", 7, 7, 7, 6, 17, 0);
				int[] ban = (int[])f.Call("getBan", 2);
				string path = Path.GetTempFileName();
				string[] fmts = { "CSA", "KIF", "KI2" };
				foreach (string fmt in fmts) f.Call("writeKifu", path + "." + fmt, fmt);
				foreach (string fmt in fmts) {
					f.F.cboTeai.SelectedIndex = 0;
					f.Call("openKifu", path + "." + fmt);
					File.Delete(path + "." + fmt);
					Assert.False((bool)f.Call("Sente"));
					// Opened with handicap 0 selected, only the CSA file leaves Teai at 0, while
					// the other two restore index 1. In all three the second player is to move and
					// the board at ply 2 is the same.
					Assert.Equal(fmt == "CSA" ? 0 : 1, f.Get<int>("Teai"));
					Assert.Equal(ban, (int[])f.Call("getBan", 2));
				}
				File.Delete(path);
			}
		}

		[Fact]
		public void PastesUsiMovesAndSfen() {
			using (Form f = new Form()) {
				Assert.True((bool)f.Call("pasteKifu", "position startpos moves 7g7f 3c3d 8h2b+ 3a2b B*5e"));
				Assert.Equal(5, f.Get<int>("KifuTesu"));
				Assert.Equal(1, f.Get<int[,]>("Kifu")[2, 6]);
				Assert.Equal(22, f.Get<int[,]>("Ban")[5, 4 * 9 + 5]);
				f.Call("setTesu", 5);
				// The sfen taken at ply 5 is pasted back as a new start. The record then has no
				// moves, and the start equals ply 5 with the second player to move.
				string sfen = (string)f.Call("boardCopyText", "USI");
				int[] ban = (int[])f.Call("getBan", 5);
				int[] dai = (int[])f.Call("getDai", 5);
				Assert.True((bool)f.Call("pasteKifu", sfen));
				Assert.Equal(0, f.Get<int>("KifuTesu"));
				Assert.True(samePosition(f, ban, dai, false));
				// Text that is not a record is refused and leaves the position unchanged.
				Assert.False((bool)f.Call("pasteKifu", "こんにちは"));
				Assert.True(samePosition(f, ban, dai, false));
			}
		}

		[Fact]
		public void CopiedAndSavedBoardsReadBack() {
			using (Form f = open()) {
				f.Call("setTesu", 10);
				int[] ban = (int[])f.Call("getBan", 10);
				int[] dai = (int[])f.Call("getDai", 10);
				// The stand is not empty at ply 10, so the stand arrays matter in the comparisons
				// below.
				Assert.Equal(1, dai[22]);
				string csa = (string)f.Call("boardCopyText", "CSA");
				string kifBoard = (string)f.Call("boardCopyText", "KIF");
				Assert.True((bool)f.Call("pasteKifu", csa));
				Assert.True(samePosition(f, ban, dai, true));
				Assert.True((bool)f.Call("pasteKifu", kifBoard));
				Assert.True(samePosition(f, ban, dai, true));
				string path = Path.GetTempFileName() + ".kif";
				// The pasted board became the record's start, so this move is ply 1. Reading ply 1
				// therefore gives the position writeBoard saves, and reopening that file must
				// reproduce it with the second player to move.
				f.Call("playMove", 5, 9, 6, 8, 24, 0);
				f.Call("writeBoard", path);
				ban = (int[])f.Call("getBan", 1);
				dai = (int[])f.Call("getDai", 1);
				f.Call("openKifu", path);
				File.Delete(path);
				Assert.True(samePosition(f, ban, dai, false));
			}
		}
	}
}
