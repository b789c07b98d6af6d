/*
 * Drives the board by sending synthetic mouse events straight to picDraw's handlers. At turns a
 * square into a pixel point inside the board rectangle with a 15-pixel margin, counting suji from
 * the right. For suji 9, x is l + 15 + 0.5*cw, the middle of the leftmost column. Suji 0 gives a
 * point on a piece stand, and some points are mirrored through the board's centre. Drag sends
 * down, move and up; with equal points it acts as one click.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MyBona.Tests {
	public class MouseTests {
		// 画面の点: 升 (suji, dan)、suji = 0 は駒台の歩(dan 0 先手、1 後手)。上下反転も合わせる
		internal static Point At(Form f, int suji, int dan) {
			int l = f.Get<int>("banLeft"), t = f.Get<int>("banTop"), w = f.Get<int>("banWidth"), h = f.Get<int>("banHeight");
			float cw = (w - 30) / 9f, ch = (h - 30) / 9f;
			Point p = suji > 0 ? new Point((int)(l + 15 + (9.5f - suji) * cw), (int)(t + 15 + (dan - 0.5f) * ch))
				: new Point(l + w + 6 + f.Get<int>("daiWidth") / 6, t + h - f.Get<int>("daiHeight") / 8);
			// The != works as exclusive or. The second player's stand point is mirrored in the
			// normal view and left as is when the view is reversed, so it always lies opposite the
			// first player's stand.
			return f.F.mnuViewReverse.Checked != (suji == 0 && dan == 1) ? new Point(2 * l + w - p.X, 2 * t + h - p.Y) : p;
		}

		static void mouse(Form f, string handler, Point p) {
			f.Call(handler, f.F.picDraw, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
		}

		internal static void Drag(Form f, Point from, Point to) {
			mouse(f, "picDraw_MouseDown", from);
			mouse(f, "picDraw_MouseMove", to);
			mouse(f, "picDraw_MouseUp", to);
		}

		[Fact]
		public void MovesByDragAndClickAndRefusesIllegalMove() {
			using (Form f = new Form()) {
				int[,] ban = f.Get<int[,]>("Ban");
				Drag(f, At(f, 7, 7), At(f, 7, 6));
				Assert.Equal(1, f.Get<int>("Tesu"));
				// Ban is indexed as (suji-1)*9+dan, so the target square 7六 is 6*9+6.
				Assert.Equal(17, ban[1, 6 * 9 + 6]);
				// 上下反転でクリック・クリック
				f.Click("mnuViewReverse_Click", null);
				// With this option a move takes two separate clicks, so each Drag below is one
				// click on a single point.
				f.Get<frmOption>("FOption").rbnKomaMove0.Checked = true;
				Drag(f, At(f, 3, 3), At(f, 3, 3));
				Drag(f, At(f, 3, 4), At(f, 3, 4));
				Assert.Equal(2, f.Get<int>("Tesu"));
				Assert.Equal(33, ban[2, 2 * 9 + 4]);
				// 飛車の桂馬跳びは指せない
				Drag(f, At(f, 2, 8), At(f, 2, 8));
				Drag(f, At(f, 3, 6), At(f, 3, 6));
				// The rook jump is refused: the ply count stays 2, the rook stays at index 1*9+8,
				// and the pending click count goes back to 0.
				Assert.Equal(2, f.Get<int>("KifuTesu"));
				Assert.Equal(23, ban[2, 1 * 9 + 8]);
				Assert.Equal(0, f.Get<int>("nClicks"));
			}
		}

		[Fact]
		public void EditsMateProblemThenSecondPlayerDropsAndPawnPromotesByItself() {
			using (Form f = new Form()) {
				f.Click("cmdEdit", f.F.mnuEditStart2);
				Assert.True(f.F.mnuEditStop.Enabled);
				int[,,] hand = f.Get<int[,,]>("Hand");
				Assert.Equal(18, hand[0, 1, 0]);
				// 後手の歩を先手の駒台へ、それを 1二へ
				Drag(f, At(f, 0, 1), At(f, 0, 0));
				Drag(f, At(f, 0, 0), At(f, 1, 2));
				// Moving the second player's pawn to the first player's stand and then onto 1二
				// takes 17 from the Hand entry that started at 18, and leaves the other entry at
				// 0.
				Assert.Equal(17, hand[0, 1, 0]);
				Assert.Equal(0, hand[0, 0, 0]);
				f.Click("cmdEdit", f.F.mnuEditStop1);
				Assert.False((bool)f.Call("Sente"));
				// 玉の上には打てない、空き升には打てる
				Drag(f, At(f, 0, 1), At(f, 5, 1));
				// The drop onto the occupied square is refused and Tesu stays 0, so the first
				// record row is the drop on 5五.
				Assert.Equal(0, f.Get<int>("Tesu"));
				Drag(f, At(f, 0, 1), At(f, 5, 5));
				Drag(f, At(f, 1, 2), At(f, 1, 1));
				int[,] kifu = f.Get<int[,]>("Kifu");
				Assert.Equal(new[] { 1, 0, 0, 5, 5, 33, 0 }, new[] { kifu[0, 0], kifu[0, 1], kifu[0, 2], kifu[0, 3], kifu[0, 4], kifu[0, 5], kifu[0, 6] });
				Assert.Equal(25, kifu[1, 5]);
				// The pawn's move onto the last rank is recorded with 1 in column 6 and needs no
				// further input.
				Assert.Equal(1, kifu[1, 6]);
				Assert.Equal(25, f.Get<int[,]>("Ban")[2, 1]);
			}
		}
	}
}
