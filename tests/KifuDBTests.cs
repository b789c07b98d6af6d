/*
 * Writes a three-game record database, a binary file and a text header, next to the executable,
 * and tests the record-database mode on it. KifuDBFiles creates both files in its constructor and
 * deletes them in Dispose, so every test works inside its using block. For each game the binary
 * file holds an int count of 2 and then that game's four move bytes. The header has a matching
 * text block in the system's default encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MyBona.Tests {
	// exe の横に置く 3 局の 2chkifu.bin / .hdr(棋譜の順は日付順でない)
	// 1: 鈴木-高橋 2011 ▲7六歩△8四歩 後手勝ち、2: 佐藤-鈴木 2010 ▲7六歩△3四歩 先手勝ち、3: 高橋-佐藤 2012 ▲2六歩△3四歩 千日手
	public class KifuDBFiles : IDisposable {
		internal static string path(string ext) { return Path.Combine(Application.StartupPath, "2chkifu." + ext); }

		public KifuDBFiles() {
			string[][] games = {
				new[] { "鈴木", "高橋", "2011/02/03", "後手の勝ち" }, new[] { "佐藤", "鈴木", "2010/01/05", "先手の勝ち" }, new[] { "高橋", "佐藤", "2012/03/04", "千日手" } };
			byte[][] moves = { new byte[] { 61, 60, 66, 67 }, new byte[] { 61, 60, 21, 22 }, new byte[] { 16, 15, 21, 22 } };
			StringBuilder hdr = new StringBuilder("20130101,3\n");
			using (BinaryWriter bw = new BinaryWriter(File.Create(path("bin")))) {
				bw.Write(20130101);
				bw.Write(3);
				for (int i = 0; i < 3; i++) {
					bw.Write(2);
					bw.Write(moves[i]);
					// Each block opens with the game number, a file name, the move count and the
					// result, followed by labelled lines, several of them empty.
					hdr.Append((i + 1) + ",g" + i + ".kif,2," + games[i][3] + "\n先手：" + games[i][0] + "\n後手：" + games[i][1] + "\n開始日時：" + games[i][2] + "(月) 10:00:00\n"
						+ "終了日時：\n棋戦：竜王戦\n場所：\n持ち時間：\n消費時間：\n戦型：矢倉\n備考：\n棋戦詳細：\n");
				}
			}
			File.WriteAllText(path("hdr"), hdr.ToString(), Encoding.Default);
		}

		public void Dispose() {
			File.Delete(path("bin"));
			File.Delete(path("hdr"));
		}
	}

	public class KifuDBTests {
		static int[] row(int[,] a, int i) {
			return new[] { a[i, 0], a[i, 1], a[i, 2], a[i, 3], a[i, 4] };
		}

		[Fact]
		public void ModeShowsNextMovesWithCountsAndWins() {
			using (new KifuDBFiles())
			// 書き込めない .bin(ここでは読み取り専用で開かれたまま)も読める
			using (File.Open(KifuDBFiles.path("bin"), FileMode.Open, FileAccess.Read, FileShare.Read))
			using (Form f = new Form()) {
				f.Click("tsbKifuDB_Click", f.F.tsbKifuDB);
				Assert.Empty(f.Messages);
				Assert.True(f.Get<bool>("onKifuDB"));
				int[,] a = f.Get<int[,]>("aryDBmove");
				Assert.Equal(2, f.Get<int>("numDBmove"));
				// Column 2 counts the games that reach a move, and columns 3 and 4 split them by
				// winner, first player then second. The move shared by the first two games has one
				// win each; the move from the drawn game has none.
				Assert.Equal(new[] { 61, 60, 2, 1, 1 }, row(a, 0));
				Assert.Equal(new[] { 16, 15, 1, 0, 0 }, row(a, 1));
				// Refresh makes the form draw, which sets the status text and the arrow points
				// read below.
				f.F.picDraw.Refresh();
				// The rate counts only decided games: one first-player win out of the two with a
				// winner gives 0.500. The drawn game counts among the 3 games but not in the rate.
				Assert.Equal("棋譜DB 3局  先手勝率0.500", f.F.tssMode.Text);
				f.Click("tsbKifuDB_Click", f.F.tsbKifuDB);
				Assert.False(f.Get<bool>("onKifuDB"));
				Assert.Equal(f.Get<System.Drawing.Color>("colNormal"), f.F.tssMode.BackColor);
			}
		}

		[Fact]
		public void HoverListsPlayersAndClickFollowsMove() {
			using (new KifuDBFiles())
			using (Form f = new Form()) {
				f.Click("tsbKifuDB_Click", f.F.tsbKifuDB);
				f.F.picDraw.Refresh();
				int[,] a = f.Get<int[,]>("aryDBmove");
				// Columns 5 and 6 hold the screen point of the first move's arrow, which the draw
				// above filled in.
				int x = a[0, 5], y = a[0, 6];
				f.Call("showJmember", x, y);
				string tip = f.F.toolTip.GetToolTip(f.F.picDraw);
				Assert.Contains("[2名 2局]", tip);
				Assert.Contains("*佐藤", tip);
				Assert.Contains(" 鈴木", tip);
				f.Call("nextDBmove", x, y, 1);
				Assert.Equal(1, f.Get<int>("Tesu"));
				Assert.Equal(1, f.F.listKifu.SelectedIndex);
				Assert.Equal(17, f.Get<int[,]>("Ban")[1, 60]);
				Assert.Equal(2, f.Get<int>("numDBmove"));
				// After the shared move, each game's reply counts once: the second game's, won by
				// the first player, in column 3, and the first game's in column 4.
				Assert.Equal(new[] { 66, 67, 1, 0, 1 }, row(a, 0));
				Assert.Equal(new[] { 21, 22, 1, 1, 0 }, row(a, 1));
			}
		}
	}
}
