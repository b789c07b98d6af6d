/*
 * Turns mouse input on the board picture into moves, board edits and book entries. MouseDown picks
 * a piece from a square or a stand and stores it in the shared fields: nClicks, the press point,
 * the grab offset, the origin and the piece. MouseMove updates the drag point, and MouseUp or a
 * second click calls endMove. endMove either edits the board, or checks the move with takeMove and
 * then plays it or adds it to the book. Screen points pass through view before posAt turns them
 * into the position codes that cellCentre, fromPos and editMove share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 指している途中の手: クリック数、押した位置とドラッグ中の位置、移動元・移動先、駒、成り
		int nClicks;
		/// <summary>
		/// X_old/Y_old hold the press point, Xdrag/Ydrag the latest mouse point, and Xoff/Yoff the
		/// press point's offset from the picked piece's centre, all in screen pixels.
		/// </summary>
		int X_old, Y_old, Xoff, Yoff, Xdrag, Ydrag;
		/// <summary>
		/// fromSuji is 0 for a piece taken from a stand; moveKoma is the colour bit (16 or 32) plus
		/// the kind, and takeMove adds 8 to it when movePromote is 1.
		/// </summary>
		int fromSuji, fromDan, toSuji, toDan, moveKoma, movePromote;
		// 盤面編集中
		bool onEdit;

		// 盤の中心で 180 度回した点(上下反転の表示、後手の駒台は先手の駒台を回した位置)
		PointF rot(PointF p) {
			// A reflection through the centre of the board rectangle; applying it twice gives back
			// the original point, which is why view works in both directions.
			return new PointF(2 * banLeft + banWidth - p.X, 2 * banTop + banHeight - p.Y);
		}

		// 画面の点と反転前の盤の点を互いに移す
		PointF view(PointF p) {
			return mnuViewReverse.Checked ? rot(p) : p;
		}

		// 反転前の点にある升(1..81)、駒台(先手 81 + 駒種、後手 97 + 駒種、駒のない枠は駒種 8)、なければ 0
		int posAt(PointF p) {
			float cw = (banWidth - 2 * banMargin) / 9f;
			float ch = (banHeight - 2 * banMargin) / 9f;
			float x = p.X - banLeft - banMargin;
			float y = p.Y - banTop - banMargin;
			// Grid column 0 is suji 9: the top-left cell (column 0, row 0) gives (8 - 0) * 9 + 1 +
			// 0 = 73, which is suji 9, dan 1.
			if (x >= 0 && y >= 0 && x < 9 * cw && y < 9 * ch) return (8 - (int)(x / cw)) * 9 + 1 + (int)(y / ch);
			// A point left of the board is on the gote stand; rotating it lands it on the sente
			// stand's rectangle, so one hit test serves both stands.
			int side = p.X < banLeft ? 1 : 0;
			if (side == 1) p = rot(p);
			float x3 = banLeft + banWidth + 6;
			float y3 = banTop + banHeight - daiHeight;
			if (p.X < x3 || p.Y < y3 || p.X >= x3 + daiWidth || p.Y >= y3 + daiHeight) return 0;
			// 駒種 t は 列 (t - 1) % 2、下から t / 2 段目
			int t = 2 * (3 - (int)((p.Y - y3) / (daiHeight / 4f))) + 1 - (int)((p.X - x3) / (daiWidth / 2f));
			return (side == 1 ? 97 : 81) + (t == 0 ? 8 : t);
		}

		// 升・駒台の駒の中心(反転前)
		PointF cellCentre(int pos) {
			float cw = (banWidth - 2 * banMargin) / 9f;
			float ch = (banHeight - 2 * banMargin) / 9f;
			if (pos <= 81) return new PointF(banLeft + banMargin + (8.5f - (pos - 1) / 9) * cw, banTop + banMargin + ((pos - 1) % 9 + 0.5f) * ch);
			// Codes 82..97 and 98..113 both reduce to kinds 1..16 through % 16; the gote centre is
			// the sente centre rotated.
			int t = (pos - 82) % 16 + 1;
			PointF c = new PointF(banLeft + banWidth + 6 + (t - 1) % 2 * (daiWidth / 2) + daiWidth / 6f, banTop + banHeight - (t / 2 + 0.5f) * daiHeight / 4f);
			return pos > 97 ? rot(c) : c;
		}

		// 動かしている駒の移動元
		int fromPos() {
			return fromSuji > 0 ? (fromSuji - 1) * 9 + fromDan : ((moveKoma & 32) != 0 ? 97 : 81) + (moveKoma & 7);
		}

		void picDraw_MouseDown(object sender, MouseEventArgs e) {
			// Arrows are looked for only in kifu DB or book mode; -1 means no arrow is under the
			// pointer.
			int n = onKifuDB || onBook ? getArrowNumber(e.X, e.Y) : -1;
			if (e.Button == MouseButtons.Right) {
				if (onBook && iBookFile == 0 && n >= 0 && nClicks == 0) {
					iDBmove = n;
					contextMenuStrip.Show(picDraw, e.Location);
				}
				return;
			}
			if (e.Button != MouseButtons.Left || !onEdit && !humanTurn()) return;
			// In click mode nClicks stays 1 after a MouseUp on the same square, so this next press
			// finishes the move.
			if (nClicks == 1) {
				endMove(e.X, e.Y);
				return;
			}
			if (n >= 0) {
				nextDBmove(e.X, e.Y, onKifuDB ? 1 : 2);
				afterMove();
				return;
			}
			int pos = posAt(view(e.Location));
			int t = (pos - 82) % 16 + 1;
			if (pos >= 1 && pos <= 81 && Ban[Tesu, pos] > 0) {
				fromSuji = (pos - 1) / 9 + 1;
				fromDan = (pos - 1) % 9 + 1;
				moveKoma = Ban[Tesu, pos];
			} else if (pos > 81 && t < 8 && Hand[Tesu, pos / 98, t - 1] > 0) {
				fromSuji = fromDan = 0;
				moveKoma = (pos > 97 ? 32 : 16) + t;
			} else return;
			// 盤面編集のほかは手番の駒だけ
			if (!onEdit && (moveKoma & 48) != (Sente() ? 16 : 32)) return;
			nClicks = 1;
			X_old = Xdrag = e.X;
			Y_old = Ydrag = e.Y;
			PointF c = view(cellCentre(pos));
			// The offset keeps the piece under the same spot of the cursor while it is dragged.
			Xoff = e.X - (int)c.X;
			Yoff = e.Y - (int)c.Y;
			reDrawAll();
		}

		void picDraw_MouseMove(object sender, MouseEventArgs e) {
			if (onKifuDB) showJmember(e.X, e.Y);
			if (nClicks != 1) return;
			Xdrag = e.X;
			Ydrag = e.Y;
			reDrawAll();
		}

		// 別の升で離せば指す。同じ升ならクリックで指す方式は次のクリックを待ち、ドラッグの方式はやめる
		void picDraw_MouseUp(object sender, MouseEventArgs e) {
			if (nClicks != 1 || e.Button != MouseButtons.Left) return;
			// Positions are compared rather than pixels, so a small movement inside one square
			// still counts as a click.
			if (posAt(view(e.Location)) != posAt(view(new Point(X_old, Y_old)))) endMove(e.X, e.Y);
			else if (!FOption.rbnKomaMove0.Checked) {
				nClicks = 0;
				reDrawAll();
			}
		}

		// 画面の点 (x, y) に置く: 盤面編集、定跡への追加(Bonanza)、または指す。できない手は盤を変えずにやめる
		void endMove(int x, int y) {
			// Cleared first so the redraw below no longer shows a held piece, even when the move
			// is rejected.
			nClicks = 0;
			int to = posAt(view(new Point(x, y)));
			if (onEdit) editMove(to);
			else if (takeMove(to)) {
				// With book file 0 in book mode, the move goes into the book instead of being
				// played; the book is marked modified only when addBookDB returns true.
				if (onBook && iBookFile == 0) {
					if (addBookDB()) isBookModified = true;
					calcBook();
				} else playMove(fromSuji, fromDan, toSuji, toDan, moveKoma, movePromote);
			}
			reDrawAll();
		}

		// 手番の駒の動きどおりか(打つのは空き升だけ)を確かめて移動先と成りを決める
		bool takeMove(int to) {
			if (to < 1 || to > 81) return false;
			toSuji = (to - 1) / 9 + 1;
			toDan = (to - 1) % 9 + 1;
			movePromote = 0;
			// A drop only needs an empty square here.
			if (fromSuji == 0) return Ban[Tesu, to] == 0;
			if (!Tool.canMoveJump(moveKoma, fromSuji * 11 + fromDan, toSuji * 11 + toDan, board11(getBan(Tesu)))) return false;
			// 段は指す側から数える。行き所のない駒は成り、敵陣に入る・出る手は尋ねる
			int t = moveKoma & 15;
			// A gote piece counts ranks from the other side, so a gote piece reaching dan 9 has td
			// = 1.
			int fd = moveKoma > 32 ? 10 - fromDan : fromDan;
			int td = moveKoma > 32 ? 10 - toDan : toDan;
			// Kind 1 or 2 reaching td 1, or kind 3 reaching td 1 or 2, promotes without asking.
			// Promoted pieces have t above 7, so they are never asked, and neither is kind 5.
			if (t <= 2 ? td == 1 : t == 3 && td <= 2) movePromote = 1;
			else if (t <= 7 && t != 5 && (fd <= 3 || td <= 3)) {
				using (Promote dlg = new Promote()) {
					PointF c = view(cellCentre(to));
					dlg.Location = picDraw.PointToScreen(new Point((int)c.X, (int)c.Y));
					// Mono では枠の高さの分だけ窓が低くなり「不成」が隠れるので、高さを確保する
					dlg.MinimumSize = new Size(0, dlg.Height + SystemInformation.CaptionHeight);
					movePromote = dlg.ShowDialog(this) == DialogResult.Yes ? 1 : 0;
				}
			}
			// Promotion is stored in the piece code itself by adding 8.
			moveKoma += 8 * movePromote;
			return true;
		}

		// 盤面編集: 空き升へ、または駒台へ(成りを戻してその側の持ち駒に)。玉は駒台に置けない
		void editMove(int to) {
			int from = fromPos();
			// The edit is rejected for no target, the same position, an occupied square, or a
			// stand when the piece's kind bits are 0.
			if (to == 0 || to == from || to <= 81 && Ban[Tesu, to] != 0 || to > 81 && (moveKoma & 7) == 0) return;
			if (from <= 81) Ban[Tesu, from] = 0;
			else Hand[Tesu, from / 98, (moveKoma & 7) - 1]--;
			if (to <= 81) Ban[Tesu, to] = moveKoma;
			else Hand[Tesu, to / 98, (moveKoma & 7) - 1]++;
		}

		// 動かしている駒: クリックの方式は移動元に色を付け、ドラッグはマウスに付いて、または最も近い升に描く
		void drawMoving(Graphics g, float x1, float y1, float cw, float ch) {
			if (nClicks != 1) return;
			PointF c = cellCentre(fromPos());
			if (FOption.rbnKomaMove0.Checked) {
				using (Brush b = new SolidBrush(Color.FromArgb(160, FOption.btnColorFrom.BackColor))) g.FillRectangle(b, c.X - cw / 2, c.Y - ch / 2, cw, ch);
				return;
			}
			// Mode 1 follows the cursor minus the grab offset; the other drag mode snaps to the
			// cell under the cursor, clamped to 0..8 (a cursor 5 px left of the grid gives
			// floor(-5 / cw) = -1, which becomes 0).
			if (FOption.rbnKomaMove1.Checked) c = view(new Point(Xdrag - Xoff, Ydrag - Yoff));
			else {
				PointF p = view(new Point(Xdrag, Ydrag));
				c = new PointF(x1 + (Math.Max(0, Math.Min(8, (int)Math.Floor((p.X - x1) / cw))) + 0.5f) * cw, y1 + (Math.Max(0, Math.Min(8, (int)Math.Floor((p.Y - y1) / ch))) + 0.5f) * ch);
			}
			g.DrawImage(imgKoma, new RectangleF(c.X - cw / 2, c.Y - ch / 2, cw, ch), komaCell(imgKoma, moveKoma), GraphicsUnit.Pixel);
		}

		// 盤の駒のうちドラッグ中で移動元に描かないもの
		bool dragged(int suji, int dan) {
			return nClicks == 1 && !FOption.rbnKomaMove0.Checked && suji == fromSuji && dan == fromDan;
		}

		// 盤面編集の開始(開始局面・現局面・詰め将棋)と終了(先手番・後手番)
		void cmdEdit(object sender, EventArgs e) {
			bool start = sender != mnuEditStop0 && sender != mnuEditStop1;
			int[] ban = getBan(Tesu);
			int[] dai = getDai(Tesu);
			if (start) {
				// Start1 keeps the current position; the other start items reset to the handicap's
				// initial board with empty stands.
				if (sender != mnuEditStart1) {
					Tool.initialBan(Teai, ban);
					dai = new int[DAISIZE];
				}
				// 詰め将棋: 後手玉だけを盤に、残りの駒はすべて後手の持ち駒に
				if (sender == mnuEditStart2) {
					ban = new int[BANSIZE];
					// Code 32 + 8 goes to suji 5, dan 1 (index 4 * 9 + 1 = 37); dai[33 + i] is
					// gote's count of kind i + 1.
					ban[(5 - 1) * 9 + 1] = 32 + 8;
					int[] n = { 18, 4, 4, 4, 4, 2, 2 };
					for (int i = 0; i < 7; i++) dai[33 + i] = n[i];
				}
				setKifuDBMode(false);
				setBookMode(false, true);
			}
			onEdit = start;
			nClicks = 0;
			// Starting keeps the side to move; Stop0 finishes with sente to move and Stop1 with
			// gote to move.
			newKifu(ban, dai, start ? Sente() : sender == mnuEditStop0);
			mnuEditStart.Enabled = !start;
			mnuEditStop.Enabled = start;
			tssMode.Text = start ? "盤面編集中" : "開始できます";
		}
	}
}
