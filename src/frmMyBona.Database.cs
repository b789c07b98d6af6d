/*
 * Adds two overlays to the 9×9 board view: next-move statistics gathered from a game-record
 * database, and moves from an opening-book file. readKifuDB loads both database files into
 * aryKifuDB and strKifuDB. calcKifuDB replays every game to the current ply and tallies the moves
 * found into aryDBmove, with per-player usage in kifuDBmember. drawKifuDB or drawBookDB then draw
 * one arrow per tallied move and store each count label's position in aryDBmove columns 5 and 6.
 * getArrowNumber, nextDBmove and showJmember hit-test those stored positions, so a redraw must
 * come before clicks are handled.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MyBona
{
	public partial class frmMyBona : Form {
		/// <summary>
		/// Turning the mode on only takes effect when the database files load; after that the
		/// current position is tallied at once. Turning it off just resets the toolbar colours and
		/// status text. Either way the board is redrawn.
		/// </summary>
		void setKifuDBMode(bool mode) {
			if (mode && Teai > 0) {
				MessageBox.Show(tsbKifuDB.Text + "は平手のときのみ有効です。", tsbKifuDB.Text);
				return;
			}
			if (mode) {
				if (readKifuDB()) {
					onKifuDB = true;
					tssMode.BackColor = tsbKifuDB.BackColor = colKifuDB;
					tssMode.Text = tsbKifuDB.Text;
					tssInfo.Text = "";
					calcKifuDB();
				}
			} else {
				onKifuDB = false;
				tsbKifuDB.BackColor = Color.White;
				tssMode.BackColor = colNormal;
				tssMode.Text = "開始できます";
			}
			reDrawAll();
		}

		/// <summary>
		/// Reads a .bin and a .hdr file from the startup folder. The .bin holds a version int, a
		/// game count, then for each game a ply count followed by two bytes per ply (from-square,
		/// to-square). The .hdr starts with a "version,count" line that must match the .bin. After
		/// it come twelve lines per game. Any failure shows a message box and returns false, and
		/// the finally block closes whichever reader is still open.
		/// </summary>
		bool readKifuDB() {
			BinaryReader br = null;
			StreamReader sr = null;
			try {
				string path_bin = Application.StartupPath + Path.DirectorySeparatorChar + "2chkifu.bin";
				string path_hdr = Application.StartupPath + Path.DirectorySeparatorChar + "2chkifu.hdr";
				
				if (!File.Exists(path_bin)) throw new Exception("ファイル " + path_bin + " がありません。");
				if (!File.Exists(path_hdr)) throw new Exception("ファイル " + path_hdr + " がありません。");
				
				br = new BinaryReader(new FileStream(path_bin, FileMode.Open, FileAccess.Read));
				int ver1 = br.ReadInt32();
				numKifuDB = br.ReadInt32();
				// Each game's moves are kept as a raw byte array, so the game's ply count is its
				// length divided by 2.
				aryKifuDB = new byte[numKifuDB][];
				for (int i = 0; i < numKifuDB; i++) {
					int ntesu = br.ReadInt32();
					aryKifuDB[i] = br.ReadBytes(ntesu * 2);
				}
				br.Close();
				
				sr = new StreamReader(path_hdr, Encoding.Default);
				string[] ss = sr.ReadLine().Split(',');
				if (int.Parse(ss[0]) != ver1 || int.Parse(ss[1]) != numKifuDB) throw new Exception("ファイルバージョンが異なります。" + " " + path_bin + " " + path_hdr);
				
				// Columns: 0 is the first player's name, 1 the second player's name, 2 the start
				// date as yyyymmdd, and 3 the result as "1" (first player won), "2" (second player
				// won) or "0" for anything else.
				strKifuDB = new string[numKifuDB, 4];
				for (int i = 0; i < numKifuDB; i++) {
					// The first line of each record is the result line; only the text after its
					// last comma is checked.
					string ws = sr.ReadLine();
					string ws2 = ws.Substring(ws.LastIndexOf(',') + 1);
					if (ws2 == "先手の勝ち" || ws2 == "先手の反則勝ち") strKifuDB[i, 3] = "1";
					else if (ws2 == "後手の勝ち" || ws2 == "後手の反則勝ち") strKifuDB[i, 3] = "2";
					else strKifuDB[i, 3] = "0";
					
					// The name lines lose their first three characters, which are a label prefix.
					strKifuDB[i, 0] = sr.ReadLine().Substring(3);
					strKifuDB[i, 1] = sr.ReadLine().Substring(3);
					// 開始日時:2013/01/01(火曜) 22:15:49 → 20130101 に変換
					string wss = sr.ReadLine().PadRight(15);
					strKifuDB[i, 2] = wss.Substring(5, 4) + wss.Substring(10, 2) + wss.Substring(13, 2);
					
					// 残りの8行は不要
					for (int j = 0; j < 8; j++) sr.ReadLine();
				}
				sr.Close();
				
				// A date that is not a number, or is zero, aborts the whole load, because
				// addMember and showJmember later parse and slice these dates.
				for (int i = 0; i < numKifuDB; i++) {
					int ds = 0;
					int.TryParse(strKifuDB[i, 2], out ds);
					if (ds == 0) throw new Exception(path_hdr + " の棋譜番号 " + (i + 1) + " の開始日時が不正です。");
				}
				
			} catch (Exception e) {
				MessageBox.Show(e.Message, "readKifuDB");
				return false;
			} finally {
				if (br != null) br.Close();
				if (sr != null) sr.Close();
			}
			return true;
		}
		
		/// <summary>
		/// Builds the table of next moves for the current position (Ban and Hand at Tesu). Every
		/// game longer than Tesu plies is replayed from the initial position. At ply Tesu, if the
		/// replayed position equals the current one, that game's next move is counted. Each
		/// aryDBmove row holds from, to, games, first-player wins, second-player wins, and the
		/// label x and y.
		/// </summary>
		void calcKifuDB() {
			try {
				// 現局面
				int[] jban = new int[BANSIZE];
				int[] jbadai = new int[DAISIZE];
				// The hand counts are packed into the stand array at index 16*side+17+piece, the
				// same layout FSearch.teMove and isSamePosition work on here.
				for (int j = 0; j < jban.Length ; j++) jban[j] = Ban[Tesu, j];
				for (int i = 0; i < 2; i++) {
					for (int j = 0; j < 7; j++) jbadai[16 * i + 17 + j] = Hand[Tesu, i, j];
				}
				bool jsente = Sente();
				
				// All MAXDBMOVE rows and member counts are cleared, not only the used ones,
				// because the code below increments columns 3 and 4 and assumes they start at
				// zero.
				numDBmove = 0;
				for (int i = 0; i < MAXDBMOVE; i++) {
					for (int j = 0; j < 7; j++) aryDBmove[i, j] = 0;
					numKifuDBmember[i] = 0;
				}
				
				// 盤面再現用
				int[] jban_work = new int[BANSIZE];
				int[] jbadai_work = new int[DAISIZE];
				
				for (int ikif = 0; ikif < numKifuDB; ikif++) {
					// Games that end at or before the current ply have no next move to count.
					if (Tesu >= aryKifuDB[ikif].Length / 2) continue;
					Tool.initialBan(0, jban_work);
					for (int i = 0; i < jbadai_work.Length; i++) jbadai_work[i] = 0;
					
					for (int itesu = 0; itesu <= Tesu; itesu++) {
						int jup = aryKifuDB[ikif][2 * itesu] ;
						// A from-value above 81 marks a drop. The second player's drops (odd
						// plies) are shifted by 16 so they address that player's part of the stand
						// array.
						if (jup > 81) jup += (itesu % 2 == 0 ? 0 : 16);
						int jdown = aryKifuDB[ikif][2 * itesu + 1];
						bool jsenteWork = itesu % 2 == 0;
						
						if (itesu == Tesu) {
							if (Tool.isSamePosition(jban_work, jbadai_work, jsenteWork, jban, jbadai, jsente)) {
								bool find = false;
								int ifind = -1;
								for (int i = 0; i < numDBmove; i++) {
									// Moves are matched on the from-square and the low 7 bits of
									// the to-square. Two moves that differ only in the high bit
									// are therefore counted in one row, which keeps the to-value
									// first stored.
									if (aryDBmove[i, 0] == jup && (aryDBmove[i, 1] & 0x7F) == (jdown & 0x7F)) {
										aryDBmove[i, 2]++;
										if (strKifuDB[ikif, 3] == "1") aryDBmove[i, 3]++;
										if (strKifuDB[ikif, 3] == "2") aryDBmove[i, 4]++;
										find = true;
										ifind = i;
										break;
									}
								}
								// Once MAXDBMOVE distinct moves exist, a new move is not stored
								// and ifind stays -1, which addMember rejects.
								if (!find && numDBmove < MAXDBMOVE) {
									aryDBmove[numDBmove, 0] = jup;
									aryDBmove[numDBmove, 1] = jdown;
									aryDBmove[numDBmove, 2] = 1;
									if (strKifuDB[ikif, 3] == "1") aryDBmove[numDBmove, 3] = 1;
									if (strKifuDB[ikif, 3] == "2") aryDBmove[numDBmove, 4] = 1;
									ifind = numDBmove;
									numDBmove++;
								}
								// An even ply is a first-player move, so the name credited is the
								// player who made this move.
								addMember(ifind, ikif, itesu % 2 == 0);
								// The game has supplied its move, so replay stops here.
								break;
							}
						}
						
						// 指し手を実行
						FSearch.teMove(jban_work, jbadai_work, jup, jdown);
					}
				}
				
				// 定跡使用者をソート
				for (int iDBmove = 0; iDBmove < numDBmove; iDBmove++) {
					// Counts are negated so the ascending Array.Sort yields the most frequent
					// users first. For example, counts 3, 7, 1 become -3, -7, -1 and give the
					// order 1, 0, 2.
					int num = numKifuDBmember[iDBmove];
					int[] juse = new int[num];
					int[] jsort = new int[num];
					for (int i = 0; i < num; i++) {
						juse[i] = i;
						jsort[i] = -kifuDBmember[iDBmove][i].num;
					}
					Array.Sort(jsort, juse);
					sortKifuDBmember[iDBmove] = new int[num];
					for (int i = 0; i < num; i++) sortKifuDBmember[iDBmove][i] = juse[i];
					
					// 初めての定跡手順かチェック
					for (int i = 0; i < num; i++) {
						juse[i] = i;
						int.TryParse(kifuDBmember[iDBmove][i].date, out jsort[i]);
					}
					// After sorting indices by parsed date, juse[0] is the earliest user, who is
					// flagged as the first to play this move. When dates tie, the one that lands
					// first is picked.
					Array.Sort(jsort, juse);
					kifuDBmember[iDBmove][juse[0]].first = true;
					for (int i = 1; i < num; i++) kifuDBmember[iDBmove][juse[i]].first = false;
				}
			} catch (Exception e) {
				MessageBox.Show(e.Message + "\n" + e.StackTrace, "calcKifuDB");
			}
		}

		/// <summary>
		/// Credits one game to a player on move row id. The name comes from column 0 or 1 of game
		/// ik, chosen by sente. An existing name gets its count raised and keeps the earlier of the
		/// two dates. A new name is appended. Once the count reaches 1999 it stops rising, so each
		/// further new name overwrites that last slot.
		/// </summary>
		void addMember(int id, int ik, bool sente) {
			try {
				if (ik < 0 || ik >= numKifuDB) return;
				if (id < 0 || id >= MAXDBMOVE) return;
				string wsn = strKifuDB[ik, sente ? 0 : 1];
				string wsd = strKifuDB[ik, 2];
				bool find = false;
				for (int i = 0; i < numKifuDBmember[id]; i++) {
					if (wsn == kifuDBmember[id][i].name) {
						kifuDBmember[id][i].num++;
						// 開始日時の早い方を採用
						if (int.Parse(wsd) < int.Parse(kifuDBmember[id][i].date)) kifuDBmember[id][i].date = wsd;
						find = true;
						break;
					}
				}
				if (!find) {
					kifuDBmember[id][numKifuDBmember[id]] = new KifuDBMember();
					kifuDBmember[id][numKifuDBmember[id]].name = wsn;
					kifuDBmember[id][numKifuDBmember[id]].date = wsd;
					kifuDBmember[id][numKifuDBmember[id]].num = 1;
					if (numKifuDBmember[id] < 1999) numKifuDBmember[id]++;
				}
			} catch (Exception e) {
				MessageBox.Show(e.Message + "\n" + e.StackTrace + "\nid=" + id + " ik=" + ik, "addMember");
			}
		}

		/// <summary>
		/// Scales arrows against the most-played move. The win rate is taken from the side to move
		/// and counts only decisive games; Math.Max(…,1) shows 0.000 when there are none.
		/// </summary>
		void drawKifuDB(Graphics g) {
			int max = 0;
			for (int i = 0; i < numDBmove; i++) max = Math.Max(max, aryDBmove[i, 2]);
			int nall = 0;
			int nsente = 0;
			int ngote = 0;
			for (int i = 0; i < numDBmove; i++) {
				nall  += aryDBmove[i, 2];
				nsente += aryDBmove[i, 3];
				ngote += aryDBmove[i, 4];
			}
			double wsap = (double)(Sente() ? nsente : ngote) / (double)Math.Max(nsente + ngote, 1);
			
			tssMode.Text = tsbKifuDB.Text
				+ " " + nall.ToString() + "局 "
				+ (nall > 0  ? " " + (Sente() ? "先手" : "後手") + "勝率" + string.Format("{0:0.000}", wsap) : "");

			for (int i = 0; i < numDBmove; i++) drawArrowNumber(g, aryDBmove[i, 0], aryDBmove[i, 1], aryDBmove[i, 2], 0, max, out aryDBmove[i, 5], out aryDBmove[i, 6], 0);
		}

		/// <summary>
		/// Draws one arrow from p1 to p2 with thickness and colour scaled by num within
		/// nummin..nummax, then writes num near the arrow head and returns the label's position.
		/// Board squares 1..81 map to column (p-1)/9 counted from the right and row (p-1)%9 from
		/// the top. For example, 1 is the top-right square and 81 the bottom-left.
		/// </summary>
		void drawArrowNumber(Graphics g, int p1, int p2, int num, int nummin, int nummax, out int xnum, out int ynum, int color_id) {
			xnum = ynum = 0;
			
			try {
				int x1 = banLeft + banMargin;
				int y1 = banTop + banMargin;
				int x2 = banLeft + banWidth - banMargin;
				int y2 = banTop + banHeight - banMargin;
				int x3 = banLeft + banWidth + 6;
				int y3 = banTop + banHeight - daiHeight;
				int x4 = x3 + daiWidth;
				int y4 = y3 + daiHeight;
				int x5 = banLeft - 6 - daiWidth;
				int y5 = banTop;
				int x6 = x5 + daiWidth;
				
				double wswidth  = (double)(x2 - x1) / 9;
				double wsheight = (double)(y2 - y1) / 9;
				double wsdaiw = (double)daiWidth / 3;
				double wsdaih = (double)daiHeight / 4;
				
				// Ten shades run from white at index 0 to cyan (colour 0) or green (colour 1) at
				// index 9. For example, i=0 gives red 255 and i=9 gives red 0.
				Color[] arycolor = new Color[10];
				for (int i = 0; i < 10; i++) {
					int icolr = (255 * (9 - i)) / 9;
					int icolb = (color_id == 0 ? 255 : icolr);
					arycolor[i] = Color.FromArgb(icolr, 255, icolb);
				}
				
				float sx1 = 0;
				float sy1 = 0;
				// Values 82..88 are placed on the stand at the lower right and 89..104 on the
				// stand at the upper left, using a two-column grid of quarter-height rows. Other
				// values leave the start at (0,0).
				if (p1 <= 81) {
					sx1 = (float)(x2 - ((p1 - 1) / 9 + 0.5) * wswidth);
					sy1 = (float)(y1 + ((p1 - 1) % 9 + 0.5) * wsheight);
				} else if (p1 <= 88) {
					sx1 = (float)(x3 + ((p1 - 82) % 2 * (daiWidth / 2) + wsdaiw / 2));
					sy1 = (float)(y4 - ((p1 - 81) / 2 * wsdaih + wsdaih / 2));
				} else if (p1 <= 104) {
					sx1 = (float)(x6 - ((p1 - 98) % 2 * (daiWidth / 2) + wsdaiw / 2));
					sy1 = (float)(y5 + ((p1 - 97) / 2 * wsdaih + wsdaih / 2));
				}
				
				// Only the low 7 bits hold the destination square.
				p2 &= 127;
				float sx2 = (float)(x2 - ((p2 - 1) / 9 + 0.5) * wswidth);
				float sy2 = (float)(y1 + ((p2 - 1) % 9 + 0.5) * wsheight);
				
				// In the reversed view both points are mirrored through fixed offsets, so label
				// positions stay consistent with the clicks.
				if (mnuViewReverse.Checked) {
					float xoffset = banLeft + banWidth + daiWidth + 12;
					float yoffset = banTop + banHeight + 6;
					sx1 = xoffset - sx1;
					sx2 = xoffset - sx2;
					sy1 = yoffset + menuStrip.Height - sy1;
					sy2 = yoffset + menuStrip.Height - sy2;
				}
				
				// 数字を出す位置
				double phi = Math.Atan2(sy2 - sy1, sx2 - sx1);
				// The label sits 0.4 square widths back from the tip along the arrow's direction.
				xnum = (int)(sx2 - 0.4 * wswidth * Math.Cos(phi));
				ynum = (int)(sy2 - 0.4 * wswidth * Math.Sin(phi));
				
				// 矢の太さと色を決めるidx2, Penを作る
				int idx = (int)(10 * (num - nummin) / (double)(nummax - nummin));
				int idx2 = Math.Max(Math.Min(idx, 9), 0);
				Pen arrow = new Pen(arycolor[idx2], idx2);
				SolidBrush brush = new SolidBrush(arycolor[idx2]);
				// 矢の頭のサイズを決める
				float size = (float)(0.4 * wswidth * (5 + idx2 / 2) / 10);
				drawArrow(g, arrow, brush, sx1, sy1, sx2, sy2, size);
				arrow.Dispose();
				brush.Dispose();
				// 数字を描く
				string nums = num.ToString();
				float sx = (float)(xnum - nums.Length * (this.Font.Height / 3.5));
				float sy = (float)(ynum - this.Font.Height / 2.0);
				g.DrawString(nums, this.Font, Brushes.Blue, sx, sy);
				
			} catch (Exception e) {
				MessageBox.Show(e.Message, "drawArrowNumber");
			}
		}

		/// <summary>
		/// Draws the opening-book moves computed by calcBook. Column 3 is overwritten with a
		/// display value before drawing.
		/// </summary>
		void drawBookDB(Graphics g) {
			if (numDBmove <= 0) return;
			
			// 値を修正する
			for (int i = 0; i < numDBmove; i++) {
				// For book 0 the stored frequency is shown as a rounded percentage of 65535, with
				// a floor of 1. For example, 32768 becomes 50 and 200 becomes 1.
				if (iBookFile == 0) aryDBmove[i, 3] = Math.Max((int)(100 * aryDBmove[i, 2] / 65535.0 + 0.5), 1);
				else if (iBookFile == 1) aryDBmove[i, 3] = aryDBmove[i, 2];
			}
			
			int max = aryDBmove[0, 3];
			for (int i = 1; i < numDBmove; i++) max = Math.Max(max, aryDBmove[i, 3]);
			// Bonanza は min=0, Yaneuraou は min=max-100
			int min = 0;
			if (iBookFile == 0) min = 0;
			else if (iBookFile == 1) min = max - 100;

			for (int i = 0; i < numDBmove; i++) drawArrowNumber(g, aryDBmove[i, 0], aryDBmove[i, 1], aryDBmove[i, 3], min, max, out aryDBmove[i, 5], out aryDBmove[i, 6], 1);

			// While a drag is in progress, a line follows the pointer from the press point.
			if (nClicks == 1) {      // 定跡修正中に beginMove が押されてるかチェック
				Pen arrow = new Pen(colBook);
				g.DrawLine(arrow, X_old - Xoff, Y_old - Yoff, Xdrag, Ydrag);
				arrow.Dispose();
			}
		}

		/// <summary>
		/// The shaft is trimmed by d/2 at each end so it doesn't poke through the head. The head is
		/// a filled triangle at (x2,y2) whose sides lie 30° either side of the shaft.
		/// </summary>
		void drawArrow(Graphics g, Pen pen, Brush brush, float x1, float y1, float x2, float y2, float d) {
			PointF[] apoint = new PointF[3];
			double phi = Math.Atan2(y2 - y1, x2 - x1);
			double dx = 0.5 * d;
			float x0 = (float)(x1 + dx * Math.Cos(phi));
			float y0 = (float)(y1 + dx * Math.Sin(phi));
			float xx = (float)(x2 - dx * Math.Cos(phi));
			float yy = (float)(y2 - dx * Math.Sin(phi));
			
			g.DrawLine(pen, x0, y0, xx, yy);
			apoint[0].X = x2;
			apoint[0].Y = y2;
			apoint[1].X = (float)(x2 - d * Math.Cos(phi + Math.PI / 6));
			apoint[1].Y = (float)(y2 - d * Math.Sin(phi + Math.PI / 6));
			apoint[2].X = (float)(x2 - d * Math.Cos(phi - Math.PI / 6));
			apoint[2].Y = (float)(y2 - d * Math.Sin(phi - Math.PI / 6));
			g.FillPolygon(brush, apoint);
		}

		/// <summary>
		/// Returns the first move whose stored label lies within banMargin of (x,y) in city-block
		/// distance, or -1 if none does.
		/// </summary>
		int getArrowNumber(int x, int y) {
			int idx = -1;
			for (int i = 0; i < numDBmove; i++) {
				if (Math.Abs(x - aryDBmove[i, 5]) + Math.Abs(y - aryDBmove[i, 6]) < banMargin) {
					idx = i;
					break;
				}
			}
			return idx;
		}
		
		/// <summary>
		/// Plays the move whose label was clicked. The record list is cut back to the current ply,
		/// the move is appended and applied, and the new position is stored at Tesu+1. The arrows
		/// are then recomputed: id 1 uses the game database and id 2 the book.
		/// </summary>
		void nextDBmove(int x, int y, int id) {
			try {
				iDBmove = getArrowNumber(x, y);
				if (iDBmove == -1) return;
				
				int numremove = listKifu.Items.Count;
				for (int i = numremove - 1; i > Tesu; i--) listKifu.Items.RemoveAt(i);

				// 現局面をコピー
				int[] jban = new int[BANSIZE];
				int[] jbadai = new int[DAISIZE];
				for (int i = 0; i < jban.Length; i++) jban[i] = Ban[Tesu, i];
				for (int j = 0; j < 2; j++) {
					for (int i = 0; i < 7; i++) jbadai[16 * j + 17 + i] = Hand[Tesu, j, i];
				}

				int jup = aryDBmove[iDBmove, 0];
				int jdown = aryDBmove[iDBmove, 1];
				// Drops have no source square, so their file and rank are written as 0.
				int j0 = (jup <= 81 ? (jup - 1) / 9 + 1 : 0);
				int i0 = (jup <= 81 ? (jup - 1) % 9 + 1 : 0);
				int j1 = ((jdown & 0x7F) - 1) / 9 + 1;
				int i1 = ((jdown & 0x7F) - 1) % 9 + 1;
				// The high bit of the to-value marks a promoting move. It is passed as the side
				// flag and adds 8 to a board piece's code.
				int iside = ((jdown & 0x80) > 0 ? 1 : 0);
				int ikoma = jup <= 81 ? jban[jup] + (iside == 1 ? 8 : 0) : jup - 81 + 16;
				appendKifu(Tesu, j0, i0, j1, i1, ikoma, iside);
				
				// 次局面
				FSearch.teMove(jban, jbadai, jup, jdown);
				Tesu++;
				KifuTesu = Tesu;
				
				lblTesu.Text = "手数 = " + Tesu;
				tsbFirst.Enabled = tsbPrev.Enabled = true;
				listKifu.SelectedIndex = Tesu;

				// 次局面の盤面をコピー
				for (int i = 0; i < BANSIZE; i++) Ban[Tesu, i] = jban[i];
				for (int sn = 0; sn < 2; sn++) {
					for (int i = 0; i < 7; i++) Hand[Tesu, sn, i] = jbadai[16 * sn + 17 + i];
				}
				
				// The recomputation must come after Tesu and Ban/Hand are updated, because both
				// calculations read the position at Tesu.
				if (id == 1) calcKifuDB();
				else if (id == 2) calcBook();
				
				reDrawAll();
				
			} catch (Exception e) {
				MessageBox.Show(e.Message + "\n" + e.StackTrace, "nextJmove");
			}
		}
		
		/// <summary>
		/// Builds the tooltip for the label under the pointer, using the same hit test as
		/// getArrowNumber. The tooltip shows the win rate, the numbers of players and games, and
		/// the top users by count. A '*' marks the earliest user when there is more than one. Names
		/// are padded with full-width spaces, and the yyyymmdd dates are shown as yyyy/mm/dd.
		/// </summary>
		void showJmember(int x, int y) {
			int idx = -1;
			for (int i = 0; i < numDBmove; i++) {
				if (Math.Abs(x - aryDBmove[i, 5]) + Math.Abs(y - aryDBmove[i, 6]) < banMargin) {
					idx = i;
					break;
				}
			}
			string wss = "";
			if (idx >= 0) {
				int ncount = aryDBmove[idx, 2];
				int nsente = aryDBmove[idx, 3];
				int ngote = aryDBmove[idx, 4];
				double wsap = (double)(Sente() ? nsente : ngote) / (double)Math.Max(nsente + ngote, 1);
				wss += (Sente() ? "先手" : "後手") + "勝率" + string.Format("{0:0.000}", wsap) + " [" + numKifuDBmember[idx] + "名 " + ncount + "局]" + Environment.NewLine;
				// 使用者が maxKifuDBmember を超えた場合は上位を表示
				for (int i = 0; i < Math.Min(numKifuDBmember[idx], maxKifuDBmember); i++) {
					int j = sortKifuDBmember[idx][i];
					string wsd = kifuDBmember[idx][j].date;
					// 「全角」スペースで名前の幅を揃える
					wss += kifuDBmember[idx][j].num.ToString().PadLeft(4) + (kifuDBmember[idx][j].first && numKifuDBmember[idx] > 1 ? "*" : " ") + kifuDBmember[idx][j].name.PadRight(5, '　') + "  "
						+ wsd.Substring(0, 4) + "/" + wsd.Substring(4, 2) + "/" + wsd.Substring(6, 2) + Environment.NewLine;
				}
			}
			
			// The pop-up time is raised only while the long player list is set, and set back to
			// the designer's 5000 for other tool tips when the list is cleared.
			toolTip.AutoPopDelay = wss == "" ? 5000 : 30000;
			toolTip.SetToolTip(this.picDraw, wss);
		}
		
		// クリップボードにコピー（棋譜データベース）
		void mnuCopy4_Click(object sender, EventArgs e) {
			if (!onKifuDB || numDBmove == 0) return;

			// 定跡使用数の多い順に並べ替える
			int[] jmove = new int[numDBmove];
			int[] jsort = new int[numDBmove];
			for (int i = 0; i < numDBmove; i++) {
				jmove[i] = -aryDBmove[i, 2];
				jsort[i] = i;
			}
			Array.Sort(jmove, jsort);
			
			// 現在の局面
			int k = Tesu - 1;
			string wskif = "";
			if (k >= 0) wskif = "\u3000(" + (k + 1) + "手目" + (k % 2 == 0 ? "▲" : "△") + Tool.Te2KIFStr(Kifu[k, 1], Kifu[k, 2], Kifu[k, 3], Kifu[k, 4], Kifu[k, 5], Kifu[k, 6]) + "まで)";

			string wss = "次の手\u3000\u3000\u3000棋譜数 " + (Sente() ? "先手" : "後手") + "勝率" + wskif + Environment.NewLine;
			for (int i = 0; i < numDBmove; i++) {
				int imove = jsort[i];
				int jup = aryDBmove[imove, 0];
				int jdown = aryDBmove[imove, 1];
				int koma = jup <= 81 ? Ban[Tesu, jup] : jup - 81 + 16;
				string sfrom = (jup <= 81 ? "(" + ((jup - 1) / 9 + 1) + ((jup - 1) % 9 + 1) + ")" : "打  ");
				string sto = Tool.Num2Jp(((jdown & 0x7F) - 1) / 9 + 1, false) + Tool.Num2Jp(((jdown & 0x7F) - 1) % 9 + 1, true);
				string skoma = Tool.koma2Str(koma, true) + ((jdown & 0x80) > 0 ? "成" : "");
				double wsap = (double)(Sente() ? aryDBmove[imove, 3] : aryDBmove[imove, 4]) / (double)Math.Max(aryDBmove[imove, 3] + aryDBmove[imove, 4], 1);
				
				wss += (Sente() ? "▲" : "△") + sto + skoma + sfrom + " " + aryDBmove[imove, 2].ToString().PadLeft(5) + " " +  string.Format("{0:0.000}", wsap) + Environment.NewLine;
			}
			
			// クリップボードにコピー
			int nall = 0;
			int nsente = 0;
			int ngote = 0;
			for (int i = 0; i < numDBmove; i++) {
				nall  += aryDBmove[i, 2];
				nsente += aryDBmove[i, 3];
				ngote += aryDBmove[i, 4];
			}
			double wsapTotal = (double)(Sente() ? nsente : ngote) / (double)Math.Max(nsente + ngote, 1);
			wss += "------------------------" + Environment.NewLine;
			wss += "合計\u3000\u3000\u3000\u3000 " + nall.ToString().PadLeft(5) + " " + string.Format("{0:0.000}", wsapTotal) + Environment.NewLine;
			Clipboard.SetDataObject(wss, true);
		}
		
		// 定跡データベース
		void tsbBook_Click(object sender, EventArgs e) {
			// The game-database mode is switched off first so that only one overlay is active at a
			// time.
			setKifuDBMode(false);
			setBookMode(!onBook, true);
		}
		
		/// <summary>
		/// The book file is loaded only when its path differs from the last path loaded for this
		/// slot. On turning the mode off, a modified book is saved only if confirm is true and the
		/// user agrees. If not, isBookModified stays set and the user is asked again next time.
		/// </summary>
		void setBookMode(bool mode, bool confirm) {
			if (mode && Teai > 0) {
				MessageBox.Show(tsbBook.Text + "は平手のときのみ有効です。", tsbBook.Text);
				return;
			}
			if (mode) {
				if (strBookFile[iBookFile] == strBookFileDone[iBookFile] || readBook(iBookFile)) {
					onBook = true;
					tssMode.BackColor = tsbBook.BackColor = colBook;
					tssInfo.Text = "";
					calcBook();
				}
			} else {
				// 変更された定跡ファイルを保存
				if (isBookModified) {
					if (confirm) {
						string wss = "定跡ファイル " + strBookFile[iBookFile] + " を更新しますか?";
						if (MessageBox.Show(wss, "定跡ファイル更新", MessageBoxButtons.YesNo) == DialogResult.Yes) {
							writeBook();
							isBookModified = false;
						}
					}
				}
				onBook = false;
				tsbBook.BackColor = Color.White;
				tssMode.BackColor = colNormal;
				tssMode.Text = "開始できます";
			}
			reDrawAll();
		}

		/// <summary>
		/// Picks the reader by book format, 0 or 1. The path is recorded only after a successful
		/// load, so a failed load is retried the next time the mode is turned on.
		/// </summary>
		bool readBook(int ibookfile) {
			bool ret = false;
			string path = strBookFile[ibookfile];
			if (ibookfile == 0) ret = readBook_Bonanza(path);
			else if (ibookfile == 1) ret = readBook_Yaneuraou(path);
			if (ret) strBookFileDone[ibookfile] = path;
			return ret;
		}

		/// <summary>
		/// The file starts with NUM_SECTION entries of 6 bytes each: a 4-byte little-endian start
		/// offset and a 2-byte length. Each non-empty section holds records of a 1-byte total size,
		/// an 8-byte hash, and (size-9)/4 pairs of 16-bit move and frequency. For example, size 17
		/// means two moves.
		/// </summary>
		bool readBook_Bonanza(string path) {
			try {
				byte[] abin = File.ReadAllBytes(path);
				
				bookPos[iBookFile] = new BookPos[abin.Length / 9];	// 概算の値
				
				uint[] jstart = new uint[NUM_SECTION];
				uint[] jsize  = new uint[NUM_SECTION];

				// 局面数
				int ipos = 0;
				
				for (int i = 0; i < NUM_SECTION; i++) {
					jstart[i] = (uint)(abin[6 * i] | abin[6 * i + 1] << 8 | abin[6 * i + 2] << 16 | abin[6 * i + 3] << 24);
					jsize[i]  = (uint)(abin[6 * i + 4] | abin[6 * i + 5] << 8);
					
					if (jsize[i] != 0) {
						// A section whose start lies inside the entry table is rejected.
						if (jstart[i] < (NUM_SECTION * 6)) {       // 先頭はセクション表
							MessageBox.Show(jstart[i].ToString(), "readBook_Bonanza-1");
							return false;
						}

						uint bytesread = 0;
						uint nread = 0;
						while (bytesread < jsize[i]) {
							uint idx = jstart[i] + bytesread;
							byte size = abin[idx];
							if ((size - 9) % 4 != 0 || size > 137) { // 137 = 9 + 32 x 4
								MessageBox.Show(size.ToString(), "readBook_Bonanza-2");
								return false;
							}
							idx++;
							
							bookPos[iBookFile][ipos] = new BookPos(iBookFile);
							bookPos[iBookFile][ipos].size = size;
							bookPos[iBookFile][ipos].hash = abin[idx] | (ulong)abin[idx + 1] << 8 | (ulong)abin[idx + 2] << 16 | (ulong)abin[idx + 3] << 24 | (ulong)abin[idx + 4] << 32 | (ulong)abin[idx + 5] << 40 | (ulong)abin[idx + 6] << 48 | (ulong)abin[idx + 7] << 56;
							idx += 8;

							int nn = (size - 9) / 4;
							bookPos[iBookFile][ipos].bmove = new ushort[nn];
							bookPos[iBookFile][ipos].freq = new ushort[nn];
							for (int j = 0 ; j < nn; j++) {
								bookPos[iBookFile][ipos].bmove[j] = (ushort)(abin[idx] | abin[idx + 1] << 8);
								idx += 2;
								bookPos[iBookFile][ipos].freq[j] = (ushort)(abin[idx] | abin[idx + 1] << 8);
								idx += 2;
							}
							
							// The record's size byte includes the size byte itself, so adding it
							// steps to the next record.
							bytesread += size;
							nread++;
							ipos++;
						}
					} 
				} 
				
				// 全局面数
				bookPos_num[iBookFile] = ipos;
				
			} catch (Exception e) {
				MessageBox.Show(e.Message, "readBook_Bonanza");
				return false;
			}
			return true;
		}
	}
}
