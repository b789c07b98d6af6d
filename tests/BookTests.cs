/*
 * Exercises the opening-book view through the test Form wrapper. A book is opened by setting
 * iBookFile and its path, switching book mode on, and drawing once; the drawing fills the arrow
 * positions and percentages that the tests then read from aryDBmove. The first test writes an
 * empty book, adds two moves by dragging, edits one, deletes the other, writes the book and
 * reopens it. The second test reads a text book whose header is followed by sfen lines, then
 * follows a move by clicking its arrow.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyBona.Tests {
	public class BookTests {
		static Form open(int ibookfile, string path) {
			Form f = new Form();
			f.Set("iBookFile", ibookfile);
			f.Get<string[]>("strBookFile")[ibookfile] = path;
			f.Call("setBookMode", true, false);
			draw(f);
			return f;
		}

		// 矢印の数字の位置と確率(%)は描くときに決まる
		static void draw(Form f) {
			using (Bitmap b = new Bitmap(f.F.picDraw.Width, f.F.picDraw.Height)) f.Call("drawBookDB", Graphics.FromImage(b));
		}

		// 編集ダイアログを開いて確率 freq で OK する(負なら値はそのまま)
		static void edit(Form f, int imove, int freq) {
			f.Set("iDBmove", imove);
			// The edit dialog is modal, so the handler call below returns only once the dialog
			// closes. This timer ticks inside the dialog's message loop, sets the frequency if one
			// is given, and presses OK; it is stopped only after the handler returns.
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				foreach (EditBook d in Application.OpenForms.OfType<EditBook>().ToArray()) {
					if (freq >= 0) d.nudFreq.Value = freq;
					d.DialogResult = DialogResult.OK;
				}
			};
			t.Start();
			f.Click("mnuEditJoseki_Click", null);
			t.Stop();
		}

		[Fact]
		public void AddsEditsDeletesWritesAndReadsBackBonanzaBook() {
			string path = Path.GetTempFileName();
			try {
				using (Form f = new Form()) {
					f.Set("iBookFile", 0);
					f.Get<string[]>("strBookFile")[0] = path;
					// An empty array of 100 positions is written first, so that the later open
					// finds a book file at the temp path that is valid but has no entries.
					f.Get<BookPos[][]>("bookPos")[0] = new BookPos[100];
					f.Call("writeBook");
				}
				using (Form f = open(0, path)) {
					MouseTests.Drag(f, MouseTests.At(f, 7, 7), MouseTests.At(f, 7, 6));
					MouseTests.Drag(f, MouseTests.At(f, 2, 7), MouseTests.At(f, 2, 6));
					// The drags add book moves rather than playing them: the ply stays at 0 while
					// the book gains two moves.
					Assert.Equal(0, f.Get<int>("Tesu"));
					Assert.Equal(2, f.Get<int>("numDBmove"));
					Assert.True(f.Get<bool>("isBookModified"));
					draw(f);
					// 値を変えずに OK しても追加した変更は残る
					edit(f, 1, -1);
					Assert.True(f.Get<bool>("isBookModified"));
					edit(f, 0, 30);
					BookPos pos = f.Get<BookPos[][]>("bookPos")[0][f.Get<int>("bookPos_id")];
					// Setting the first move to 30 percent stores 19660 out of 65535 (30% of 65535
					// is 19660.5), and the second move gets the remainder, 65535 - 19660.
					Assert.Equal(new ushort[] { 19660, 65535 - 19660 }, pos.freq);
					f.Call("delBookDB", 1);
					f.Call("writeBook");
					f.Set("isBookModified", false);
				}
				using (Form f = open(0, path)) {
					int[,] a = f.Get<int[,]>("aryDBmove");
					Assert.Equal(1, f.Get<int>("numDBmove"));
					Assert.Equal(new[] { 61, 60, 65535 }, new[] { a[0, 0], a[0, 1], a[0, 2] });
				}
			} finally {
				File.Delete(path);
			}
		}

		[Fact]
		public void ShowsAndFollowsYaneuraouBook() {
			string path = Path.GetTempFileName();
			// 指し手のない局面の次に平手の局面
			File.WriteAllText(path, "#YANEURAOU-DB2016 1.00\nsfen lnsgkgsnl/1r5b1/ppppppppp/9/9/2P6/PP1PPPPPP/1B5R1/LNSGKGSNL w - 2\nsfen lnsgkgsnl/1r5b1/ppppppppp/9/9/9/PPPPPPPPP/1B5R1/LNSGKGSNL b - 1\n7g7f 3c3d 50 32 1\n2g2f 8c8d 30 16 1\n");
			try {
				using (Form f = open(1, path)) {
					int[,] a = f.Get<int[,]>("aryDBmove");
					// No message box appeared, so the header line and the position that has no
					// moves were read without error.
					Assert.Empty(f.Messages);
					Assert.Equal(2, f.Get<int>("numDBmove"));
					Assert.Equal(new[] { 61, 60, 50, 16, 15, 30 }, new[] { a[0, 0], a[0, 1], a[0, 2], a[1, 0], a[1, 1], a[1, 2] });
					// A left click at the arrow's stored label point, columns 5 and 6 of the row,
					// plays that book move.
					f.Call("picDraw_MouseDown", f.F.picDraw, new MouseEventArgs(MouseButtons.Left, 1, a[1, 5], a[1, 6], 0));
					Assert.Equal(1, f.Get<int>("Tesu"));
					Assert.Equal(17, f.Get<int[,]>("Ban")[1, 15]);
					// The followed move leads to a position the book does not hold, so no book
					// moves remain.
					Assert.Equal(0, f.Get<int>("numDBmove"));
				}
			} finally {
				File.Delete(path);
			}
		}
	}
}
