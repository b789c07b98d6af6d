/*
 * Board part of the main form: it keeps a game as one stored position per move number, draws the
 * current one and steps between them. newKifu stores the start position at index 0 and resets the
 * move list, scores and record fields. setTesu then clamps the current move, syncs the list box
 * and toolbar, calls calcKifuDB and calcBook when their modes are on, and invalidates picDraw.
 * frmMyBona_Resize computes the board and stand rectangles that picDraw_Paint uses, and each view
 * toggle reruns it. Hand keeps counts per side, while Tool works on 48-entry hand arrays, so
 * getDai and setPosition convert between the two layouts.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 盤と駒台の配列長、定跡の最大手数、盤の余白、定跡のセクション数、最大手数
		const int BANSIZE = 82;
		const int DAISIZE = 48;
		const int MAXDBMOVE = 32;
		const int banMargin = 15;
		const int NUM_SECTION = 0x4000;
		const int MAXTESU = 1000;

		// 棋譜と各手数の局面: Hand[手数, 先後, 駒種 - 1]
		int[,] Ban = new int[MAXTESU + 1, BANSIZE];
		int[,,] Hand = new int[MAXTESU + 1, 2, 7];
		/// <summary>
		/// Kifu[k] describes move k + 1: columns 1..4 hold source and destination suji and dan,
		/// with source 0 for a drop, and newKifu sets column 0 of the first row to 0 or 1 by
		/// starting side.
		/// </summary>
		int[,] Kifu = new int[MAXTESU, 9];
		/// <summary>
		/// Tesu is the displayed move number and KifuTesu the last recorded one; setTesu keeps 0
		/// &lt;= Tesu &lt;= KifuTesu.
		/// </summary>
		int Tesu;
		int KifuTesu;
		int Teai;
		// 開始局面の手番(true = 先手)と棋譜の終局理由
		bool Sente0 = true;
		string tailor = string.Empty;

		// 盤と駒台の位置(picDraw の座標)
		int banLeft, banTop, banWidth, banHeight, daiWidth, daiHeight;
		// 盤・駒・駒台・畳の画像(オプションのファイル、なければ組み込み)
		Image imgBan, imgKoma, imgDai, imgBak;

		public frmMyBona() {
			InitializeComponent();
		}

		// Tesu の局面で先手の手番か
		bool Sente() {
			// Example: a handicap game starts with Sente0 false, so at Tesu 0 the second player
			// moves and at Tesu 1 the first.
			return Sente0 == (Tesu % 2 == 0);
		}

		int[] getBan(int tesu) {
			int[] ban = new int[BANSIZE];
			for (int i = 0; i < BANSIZE; i++) ban[i] = Ban[tesu, i];
			return ban;
		}

		int[] getDai(int tesu) {
			int[] dai = new int[DAISIZE];
			for (int s = 0; s < 2; s++) {
				// Side s maps to dai slots 16 * s + 17 + i, that is 17..23 for the first player
				// and 33..39 for the second, matching Tool's piece codes.
				for (int i = 0; i < 7; i++) dai[16 * s + 17 + i] = Hand[tesu, s, i];
			}
			return dai;
		}

		void setPosition(int tesu, int[] ban, int[] dai) {
			for (int i = 0; i < BANSIZE; i++) Ban[tesu, i] = ban[i];
			for (int s = 0; s < 2; s++) {
				for (int i = 0; i < 7; i++) Hand[tesu, s, i] = dai[16 * s + 17 + i];
			}
		}

		// 新しい棋譜を局面 ban, dai から始める
		void newKifu(int[] ban, int[] dai, bool sente0) {
			setPosition(0, ban, dai);
			Sente0 = sente0;
			// 1 手目の側: 指し手のない棋譜の CSA/KIF でも開始局面の手番を書けるように
			Kifu[0, 0] = sente0 ? 0 : 1;
			Tesu = KifuTesu = 0;
			tailor = string.Empty;
			// 前の棋譜の評価値と棋譜情報は持ち越さない
			Array.Clear(scores, 0, scores.Length);
			picScore.Invalidate();
			for (int i = 0; i <= 10; i++) Controls.Find("txtKifu" + i, true)[0].Text = string.Empty;
			listKifu.Items.Clear();
			// List item 0 is the start position, so list index i always equals move number i.
			listKifu.Items.Add("==開始局面(" + cboTeai.Items[Teai] + ")==");
			setTesu(0);
		}

		void cboTeai_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectedIndex is -1 when nothing is selected, which is treated as the even game.
			Teai = Math.Max(cboTeai.SelectedIndex, 0);
			int[] ban = new int[BANSIZE];
			Tool.initialBan(Teai, ban);
			setKifuDBMode(false);
			setBookMode(false, true);
			newKifu(ban, new int[DAISIZE], Teai == 0);
		}

		// 手数を移して一覧、ボタン、棋譜DB・定跡の矢印を合わせる
		void setTesu(int tesu) {
			Tesu = Math.Max(0, Math.Min(tesu, KifuTesu));
			// Comparing with Tesu first stops recursion: the SelectedIndexChanged this raises
			// finds the index equal to Tesu and does nothing.
			if (listKifu.SelectedIndex != Tesu && Tesu < listKifu.Items.Count) listKifu.SelectedIndex = Tesu;
			tsbFirst.Enabled = tsbPrev.Enabled = Tesu > 0;
			tsbNext.Enabled = tsbLast.Enabled = Tesu < KifuTesu;
			lblTesu.Text = "手数 = " + Tesu;
			if (onKifuDB) calcKifuDB();
			if (onBook) calcBook();
			reDrawAll();
		}

		void proceed(object sender, EventArgs e) {
			if (sender == tsbFirst) setTesu(0);
			else if (sender == tsbPrev) setTesu(Tesu - 1);
			else if (sender == tsbNext) setTesu(Tesu + 1);
			else if (sender == tsbLast) setTesu(KifuTesu);
		}

		void listKifu_SelectedIndexChanged(object sender, EventArgs e) {
			if (listKifu.SelectedIndex >= 0 && listKifu.SelectedIndex != Tesu) setTesu(listKifu.SelectedIndex);
		}

		void reDrawAll() {
			picDraw.Invalidate();
		}

		void frmMyBona_Resize(object sender, EventArgs e) {
			if (WindowState == FormWindowState.Minimized) return;
			picDraw.Size = new Size(ClientSize.Width, ClientSize.Height - picDraw.Top);
			int h = picDraw.Height - (statusStrip.Visible ? statusStrip.Height : 0);
			pnlControl.Bounds = new Rectangle(ClientSize.Width - pnlControl.Width - 4, pnlControl.Top, pnlControl.Width, picDraw.Top + h - pnlControl.Top);
			int w = pnlControl.Visible ? pnlControl.Left : ClientSize.Width;
			banTop = menuStrip.Height + 6;
			// 横は 駒台 + 盤 + 駒台 (駒台の幅は 3 マス) が収まる大きさ
			banWidth = banHeight = Math.Max(Math.Min(h - banTop - 6, (w - 4) * 3 / 5), 100);
			double cell = (banWidth - 2 * banMargin) / 9.0;
			daiWidth = (int)(3 * cell);
			daiHeight = (int)(4 * cell);
			// 上下反転で盤が盤に重なるよう、後手の駒台を左端に置く
			banLeft = daiWidth + 12;
			int top = picDraw.Top + banTop;
			lblTimerG.Location = new Point(6, top + banHeight - lblTimerG.Height);
			lblTimerS.Location = new Point(6, lblTimerG.Top - lblTimerS.Height - 6);
			listKifu.Location = new Point(6, top + daiHeight + 6);
			listKifu.Size = new Size(daiWidth, Math.Max(lblTimerS.Top - 6 - listKifu.Top, listKifu.ItemHeight));
			lblContStatus.Location = new Point(banLeft + banWidth + 6, top);
			reDrawAll();
		}

		void mnuViewReverse_Click(object sender, EventArgs e) {
			mnuViewReverse.Checked = !mnuViewReverse.Checked;
			frmMyBona_Resize(sender, e);
		}

		void mnuViewControl_Click(object sender, EventArgs e) {
			pnlControl.Visible = mnuViewControl.Checked = !mnuViewControl.Checked;
			frmMyBona_Resize(sender, e);
		}

		void mnuViewKifu_Click(object sender, EventArgs e) {
			listKifu.Visible = mnuViewKifu.Checked = !mnuViewKifu.Checked;
			frmMyBona_Resize(sender, e);
		}

		void mnuViewStatusStrip_Click(object sender, EventArgs e) {
			statusStrip.Visible = mnuViewStatusStrip.Checked = !mnuViewStatusStrip.Checked;
			frmMyBona_Resize(sender, e);
		}

		// 駒画像(8列 × 4行)の中の駒 koma の位置
		static Rectangle komaCell(Image img, int koma) {
			int w = img.Width / 8;
			int h = img.Height / 4;
			// Kinds 1..8 take columns 0..7 and promoted kinds 9..15 wrap to columns 0..6;
			// promotion adds one row and the second player two, so a second-player 龍 (47) is
			// column 6, row 3.
			int col = ((koma & 15) - 1) & 7;
			int row = ((koma & 15) > 8 ? 1 : 0) + (koma >= 32 ? 2 : 0);
			return new Rectangle(col * w, row * h, w, h);
		}

		void picDraw_Paint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.DrawImage(imgBak, 0, 0, picDraw.Width, picDraw.Height);
			// 上下反転は盤の中心で 180 度回す(drawArrowNumber の反転と同じ)
			if (mnuViewReverse.Checked) {
				// Translating then rotating maps (x, y) to (2 * banLeft + banWidth - x, 2 * banTop
				// + banHeight - y), a half turn about the board centre, so the board lands on
				// itself and the two stands swap places.
				g.TranslateTransform(2 * banLeft + banWidth, 2 * banTop + banHeight);
				g.RotateTransform(180);
			}
			g.DrawImage(imgBan, banLeft, banTop, banWidth, banHeight);
			float x1 = banLeft + banMargin;
			float y1 = banTop + banMargin;
			float cw = (banWidth - 2 * banMargin) / 9f;
			float ch = (banHeight - 2 * banMargin) / 9f;
			// 最終手の移動元・移動先
			if (Tesu > 0) {
				int k = Tesu - 1;
				// A drop has source suji 0, so only its destination is highlighted.
				if (Kifu[k, 1] > 0) fillSquare(g, FOption.btnColorFrom.BackColor, x1, y1, cw, ch, Kifu[k, 1], Kifu[k, 2]);
				fillSquare(g, FOption.btnColorTo.BackColor, x1, y1, cw, ch, Kifu[k, 3], Kifu[k, 4]);
			}
			for (int i = 0; i <= 9; i++) {
				g.DrawLine(Pens.Black, x1 + i * cw, y1, x1 + i * cw, y1 + 9 * ch);
				g.DrawLine(Pens.Black, x1, y1 + i * ch, x1 + 9 * cw, y1 + i * ch);
			}
			for (int suji = 1; suji <= 9; suji++) {
				for (int dan = 1; dan <= 9; dan++) {
					int koma = Ban[Tesu, (suji - 1) * 9 + dan];
					if (koma > 0 && !dragged(suji, dan)) g.DrawImage(imgKoma, new RectangleF(x1 + (9 - suji) * cw, y1 + (dan - 1) * ch, cw, ch), komaCell(imgKoma, koma), GraphicsUnit.Pixel);
				}
			}
			// 駒台: 先手は盤の右下、後手は盤の左上、それぞれ 2 列 × 4 段
			int x3 = banLeft + banWidth + 6;
			int y3 = banTop + banHeight - daiHeight;
			int x5 = banLeft - 6 - daiWidth;
			g.DrawImage(imgDai, x3, y3, daiWidth, daiHeight);
			g.DrawImage(imgDai, x5, banTop, daiWidth, daiHeight);
			float dw = daiWidth / 3f;
			float dh = daiHeight / 4f;
			for (int side = 0; side < 2; side++) {
				for (int type = 1; type <= 7; type++) {
					int n = Hand[Tesu, side, type - 1];
					if (n == 0) continue;
					// Kinds fill a two-column grid: 歩 alone in row 0, then 香 and 桂, 銀 and 金, 角 and
					// 飛 in rows 1 to 3; first-player rows grow up from the stand bottom,
					// second-player rows down and mirrored.
					int col = (type - 1) % 2;
					int row = type / 2;
					float x = side == 0 ? x3 + col * (daiWidth / 2) : x5 + daiWidth - col * (daiWidth / 2) - dw;
					float y = side == 0 ? y3 + daiHeight - (row + 1) * dh : banTop + row * dh;
					int koma = (side == 0 ? 16 : 32) + type;
					g.DrawImage(imgKoma, new RectangleF(x + (dw - cw) / 2, y + (dh - ch) / 2, Math.Min(cw, dw), Math.Min(ch, dh)), komaCell(imgKoma, koma), GraphicsUnit.Pixel);
					if (n > 1) g.DrawString(n.ToString(), Font, Brushes.Black, side == 0 ? x + dw : x - Font.Height, y + dh / 2);
				}
			}
			drawMoving(g, x1, y1, cw, ch);
			// Overlays drawn after ResetTransform are not rotated with the board.
			g.ResetTransform();
			if (onKifuDB) drawKifuDB(g);
			if (onBook) drawBookDB(g);
		}

		static void fillSquare(Graphics g, Color c, float x1, float y1, float cw, float ch, int suji, int dan) {
			using (Brush b = new SolidBrush(Color.FromArgb(160, c))) {
				g.FillRectangle(b, x1 + (9 - suji) * cw, y1 + (dan - 1) * ch, cw, ch);
			}
		}

		void mnuUsage_Click(object sender, EventArgs e) {
			string text = "○対局\n[設定]で先手・後手の対局者(あなた、または[ツール]-[エンジン管理]で登録したエンジン)、手合い、時間を選び、[新規]で対局を開始します。\n[再開]は現在の局面から対局を続けます。[中断]で対局を中断、人間の手番では投了します。\n[ヒント]は現在の局面をエンジンに考えさせ、結果をステータスバーに表示します。\n\n○指し手\n駒をクリックまたはドラッグして移動先に置きます。駒台の駒も同様です。動き方は[オプション]で選べます。\n\n○棋譜\n[ファイル]メニューでCSA/KIF/KI2形式の棋譜を開く・保存し、[編集]メニューで貼り付け・コピーができます。\nツールバーの矢印または棋譜リストで局面を移動します。\n\n○盤面編集\n[編集]-[盤面編集開始]で駒を自由に動かし、[盤面編集終了]で手番を選んで終えます。\n\n○棋譜DB・定跡\n[棋譜DB]は2chkifu.bin, 2chkifu.hdrがMyBona.exeと同じフォルダにあるとき、現局面の次の手を矢印で表示します。\n[定跡]は定跡ファイルの手を矢印で表示します。数字をクリックするとその手を指します。";
			MessageBox.Show(text, "使い方");
		}

		void mnuVersion_Click(object sender, EventArgs e) {
			// The executing assembly's version is appended to the window title.
			MessageBox.Show(Text + " バージョン " + Assembly.GetExecutingAssembly().GetName().Version, "バージョン");
		}

		void mnuExit_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
