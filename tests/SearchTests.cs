/*
 * Tests the position search and the rating window by driving the main form through the test helper
 * f, which invokes private handlers by name and holds the child forms. search opens frmSearch from
 * the menu, runs its private execute handler and reads the grid back as text rows. Each test runs
 * inside a KifuDBFiles scope, so the searched games and their ratings come from that fixture's
 * database.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyBona.Tests {
	public class SearchTests {
		static string[] search(Form f) {
			f.Click("mnuSearch_Click", f.F.mnuSearch);
			frmSearch s = f.Get<frmSearch>("FSearch");
			// btnExec_Click is private, so it is called through reflection, and its sender and
			// event args are null.
			typeof(frmSearch).GetMethod("btnExec_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s, new object[] { null, null });
			DataGridView grid = (DataGridView)typeof(frmSearch).GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s);
			// Each result row becomes "column 0,column 5", which the assertions compare as plain
			// strings.
			return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "," + r.Cells[5].Value).ToArray();
		}

		[Fact]
		public void SearchFindsGamesThatReachThePosition() {
			using (new KifuDBFiles())
			using (Form f = new Form()) {
				// From the starting position all three fixture games match, and the status label
				// reports that count.
				Assert.Equal(3, search(f).Length);
				frmSearch s = f.Get<frmSearch>("FSearch");
				Assert.Equal("3件が一致しました", s.tssLabel2.Text);
				// After ▲７六歩 only two games still reach the position, and each row shows the move
				// played there; their results split one win each.
				f.Call("playMove", 7, 7, 7, 6, 17, 0);
				Assert.Equal(new[] { "鈴木,△８四歩(83)", "佐藤,△３四歩(33)" }, search(f));
				Assert.Equal("先手1勝(0.500) 後手1勝(0.500)", s.tssLabel3.Text);
				// 閉じるボタンでは隠れるだけだが、アプリケーションの終了は止めない
				MethodInfo closing = typeof(frmSearch).GetMethod("frmSearch_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
				// A user close is cancelled so the window only hides, but an ApplicationExitCall
				// close must stay uncancelled or exiting would hang.
				FormClosingEventArgs user = new FormClosingEventArgs(CloseReason.UserClosing, false), exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
				closing.Invoke(s, new object[] { s, user });
				closing.Invoke(s, new object[] { s, exit });
				Assert.True(user.Cancel);
				Assert.False(exit.Cancel);
			}
		}

		[Fact]
		public void RatingTakesDecidedGamesInDateOrder() {
			using (new KifuDBFiles())
			using (Form f = new Form()) {
				// mnuRating opens frmRating as a separate open form, so it is found through
				// Application.OpenForms and closed once its rows are read.
				f.Click("mnuRating_Click", f.F.mnuRating);
				frmRating r = Application.OpenForms.OfType<frmRating>().Single();
				string[] rows = r.lvwRating.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
				r.Close();
				// 2010 佐藤 ○ 鈴木: 期待勝率 0.5 で ±16。2011 鈴木(1484) ● 高橋(1500): 高橋の期待勝率 1/(1+10^(-16/400)) = 0.523、32 × 0.477 = 15.3 → ±15。2012 千日手は数えない
				Assert.Equal(new[] { "1,佐藤,1516,1,0,2010", "2,高橋,1515,1,0,2011", "3,鈴木,1469,0,2,2010" }, rows);
			}
		}
	}
}
