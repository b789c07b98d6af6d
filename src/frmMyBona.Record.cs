/*
 * Moves the game record between the in-memory arrays and text, files, the clipboard and PNG
 * images. A new move enters through appendKifu, which truncates the later record, and a whole
 * parsed record enters through loadKifu; both fill listKifu rows with kifuLine in the notation
 * chosen in the options. Records are parsed by KifuFile, and position diagrams by readBoard.
 * Writing uses kifuHeader and boardText to describe the start position. Kifu rows hold side,
 * origin, destination, piece and promotion flag, while Ban and Hand hold the position at every
 * ply, so a ply's position must be stored before its list row is built.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 指し手の文字列(オプションの指し手表現: CSA / KIF / KI2)。ban は指す前の局面
		string moveStr(int side, int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote, int prevSuji, int prevDan, int[] ban) {
			switch (FOption.cboMoveStr.SelectedIndex) {
			case 0:
				// A drop has fromSuji and fromDan of 0, so the CSA text starts with 00, e.g.
				// "+0055" plus the piece string.
				return (side == 0 ? "+" : "-") + fromSuji + fromDan + toSuji + toDan + Tool.koma2Str(koma, false);
			case 2:
				// KI2 needs the board before the move, converted to the bordered 11 × 11 form, in
				// addition to the previous move's destination.
				return (side == 0 ? "▲" : "△") + Tool.Te2KI2Str(fromSuji, fromDan, toSuji, toDan, koma, promote, prevSuji, prevDan, board11(ban));
			default:
				return (side == 0 ? "▲" : "△") + Tool.Te2KIFStr(fromSuji, fromDan, toSuji, toDan, koma, promote, prevSuji, prevDan);
			}
		}

		// 11 × 11 の盤(添字 筋 * 11 + 段、外枠は 48)
		static int[] board11(int[] ban) {
			int[] board = new int[121];
			for (int suji = 0; suji <= 10; suji++) {
				// The 48 frame around the 9 × 9 squares lets move checks see the edge without
				// bounds tests; for example, suji 5 dan 1 lands at index 56.
				for (int dan = 0; dan <= 10; dan++) board[suji * 11 + dan] = 1 <= suji && suji <= 9 && 1 <= dan && dan <= 9 ? ban[(suji - 1) * 9 + dan] : 48;
			}
			return board;
		}

		// 棋譜リストの k 手目の行
		string kifuLine(int k) {
			// The move number is right-aligned in four characters; the previous move's destination
			// is 0 for the first move, and getBan(k) is the position before move k.
			return (k + 1).ToString().PadLeft(4) + " " + moveStr(Kifu[k, 0], Kifu[k, 1], Kifu[k, 2], Kifu[k, 3], Kifu[k, 4], Kifu[k, 5], Kifu[k, 6],
				k > 0 ? Kifu[k - 1, 3] : 0, k > 0 ? Kifu[k - 1, 4] : 0, getBan(k));
		}

		// 棋譜リストを作り直す(指し手表現の変更、棋譜の読み込み)
		void setKifuList() {
			// 行は置き換える(消すと選択が動いて手数が変わる)
			for (int k = 0; k < KifuTesu; k++) {
				// Row 0 is left alone, and move k lives in row k + 1.
				if (k + 1 < listKifu.Items.Count) listKifu.Items[k + 1] = kifuLine(k);
				else listKifu.Items.Add(kifuLine(k));
			}
		}

		// tesu 手目に指し手を記録し、その後の棋譜を消す
		void appendKifu(int tesu, int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote) {
			// Side 0 is sente: when gote moved first (Sente0 false), move 0 gets side 1.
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
			// The record is written at the current Tesu before the ply is advanced, because
			// appendKifu numbers and truncates from Tesu.
			appendKifu(Tesu, fromSuji, fromDan, toSuji, toDan, koma, promote);
			int[] ban = getBan(Tesu);
			int[] dai = getDai(Tesu);
			Tool.makeMove(ban, dai, fromSuji, fromDan, toSuji, toDan, koma);
			setPosition(Tesu + 1, ban, dai);
			setTesu(Tesu + 1);
			afterMove();
		}

		// 保存するときの手合割(KIF の名前)
		static readonly string[] teaiNames = { "平手", "香落ち", "角落ち", "飛車落ち", "飛香落ち", "二枚落ち", "四枚落ち", "六枚落ち", "八枚落ち", "十枚落ち" };
		/// <summary>
		/// The order matches the save dialog's filter index minus one and the kifu copy menu items.
		/// </summary>
		static readonly string[] kifuFormats = { "CSA", "KIF", "KI2", "USI" };

		static string[] emptyHeader() {
			// Slots 1..11 carry the txtKifu0..10 fields, 12 the handicap name and 13 the position
			// diagram.
			return Enumerable.Repeat(string.Empty, 14).ToArray();
		}

		// 棋譜文字列を読んで棋譜にする(fmt: CSA / KIF / KI2)
		void readKifu(string text, string fmt) {
			// 指し手のない KIF の局面図にも手数の行を足して読めるようにする
			if (fmt == "KIF" && !text.Contains("手数-")) text += "\r\n手数----指手---------消費時間--\r\n";
			int n;
			int[,] kifu = new int[MAXTESU, 9];
			string[] header = emptyHeader();
			string tail;
			bool sente0;
			KifuFile.ReadKifu(text, fmt, out n, kifu, header, out tail, out sente0);
			int[] ban = new int[BANSIZE];
			int[] dai = new int[DAISIZE];
			// Without a diagram, the handicap named in header[12] gives the start position; with
			// one, the diagram is read and the handicap is 0.
			int teai = header[13] == string.Empty ? Tool.Teai(header[12]) : 0;
			if (header[13] == string.Empty) Tool.initialBan(teai, ban);
			else readBoard(header[13], ban, dai);
			loadKifu(ban, dai, sente0, teai, n, kifu, header, tail);
		}

		// 局面図(CSA の P1..P9, P+, P-、KIF の持駒と | の段)を読む
		static void readBoard(string text, int[] ban, int[] dai) {
			int dan = 0;
			int[] koma = new int[9];
			int[] hand = new int[7];
			foreach (string l in text.Split('\n')) {
				string line = l.Trim();
				if (line.StartsWith("|")) {
					// Each | row is the next dan from the top, and its character i from the left
					// is suji 9 - i.
					KifuFile.kifDanStr2Koma(line.Substring(1), koma);
					dan++;
					for (int i = 0; i < 9; i++) ban[(8 - i) * 9 + dan] = koma[i];
				} else if (line.StartsWith("後手の持駒：") || line.StartsWith("先手の持駒：")) {
					// The prefix is six characters; stand indices are 16 + kind for sente and 32 +
					// kind for gote.
					KifuFile.str2Hand(line.Substring(6).Trim(), hand);
					for (int t = 0; t < 7; t++) dai[(line[0] == '先' ? 17 : 33) + t] = hand[t];
				} else if (line.Length > 1 && line[0] == 'P' && '1' <= line[1] && line[1] <= '9') {
					// Padding to 2 + 9 * 3 characters lets short rows read as empty cells; a cell
					// without + or - gives 0.
					line = line.PadRight(29);
					for (int i = 0; i < 9; i++) {
						string c = line.Substring(2 + 3 * i, 3);
						ban[(8 - i) * 9 + line[1] - '0'] = c[0] == '+' || c[0] == '-' ? Tool.str2Koma(c.Substring(1), false) + (c[0] == '+' ? 16 : 32) : 0;
					}
				} else if (line.StartsWith("P+") || line.StartsWith("P-")) {
					// 00 は持駒、それ以外は盤上の升
					for (int i = 2; i + 4 <= line.Length; i += 4) {
						int k = Tool.str2Koma(line.Substring(i + 2, 2), false) + (line[1] == '+' ? 16 : 32);
						// Each 4-character group is a square and a piece; 00 adds one to that
						// colour's stand count, otherwise the digits give (suji - 1) * 9 + dan.
						if (line.Substring(i, 2) == "00") dai[k]++;
						else ban[(line[i] - '1') * 9 + line[i + 1] - '0'] = k;
					}
				}
			}
		}

		// 開始局面と n 手の指し手を棋譜にし、各手数の局面、一覧、棋譜情報を作る
		void loadKifu(int[] ban, int[] dai, bool sente0, int teai, int n, int[,] kifu, string[] header, string tail) {
			// The handler is detached so that setting the handicap here does not trigger
			// cboTeai_SelectedIndexChanged.
			cboTeai.SelectedIndexChanged -= cboTeai_SelectedIndexChanged;
			cboTeai.SelectedIndex = Teai = teai;
			cboTeai.SelectedIndexChanged += cboTeai_SelectedIndexChanged;
			if (Teai > 0) {
				setKifuDBMode(false);
				setBookMode(false, true);
			}
			newKifu(ban, dai, sente0);
			for (int k = 0; k < n; k++) {
				for (int j = 0; j < 9; j++) Kifu[k, j] = kifu[k, j];
				// 成り: 移動元の駒が成っておらず、指した後の駒が成駒
				Kifu[k, 6] = kifu[k, 1] > 0 && (ban[(kifu[k, 1] - 1) * 9 + kifu[k, 2]] & 8) == 0 && (kifu[k, 5] & 8) != 0 ? 1 : 0;
				// Replaying each move on the shared ban and dai stores every ply's position at k +
				// 1.
				Tool.makeMove(ban, dai, kifu[k, 1], kifu[k, 2], kifu[k, 3], kifu[k, 4], kifu[k, 5]);
				setPosition(k + 1, ban, dai);
			}
			KifuTesu = n;
			tailor = tail;
			for (int i = 0; i <= 10; i++) Controls.Find("txtKifu" + i, true)[0].Text = header[i + 1];
			setKifuList();
			setTesu(0);
		}

		// 保存・コピーのヘッダ: 棋譜情報、手合割、手合の初期局面でなければ開始局面の図
		string[] kifuHeader(string fmt) {
			string[] header = emptyHeader();
			for (int i = 0; i <= 10; i++) header[i + 1] = Controls.Find("txtKifu" + i, true)[0].Text;
			int[] ban = new int[BANSIZE];
			Tool.initialBan(Teai, ban);
			// The start counts as initial only if ply 0 equals the handicap's board with empty
			// stands and sente moves first exactly when the handicap is 0.
			bool initial = Tool.isSamePosition(getBan(0), getDai(0), Sente0, ban, new int[DAISIZE], Teai == 0);
			// CSA の駒落ちは局面図で書く
			if (fmt == "CSA") header[12] = initial && Teai == 0 ? "PI" : string.Empty;
			else header[12] = initial ? teaiNames[Teai] : string.Empty;
			// A diagram is written when the start is not initial, and also for CSA handicap games,
			// which have no handicap name.
			if (!initial || fmt == "CSA" && Teai > 0) header[13] = boardText(fmt, 0);
			return header;
		}

		// 棋譜を fmt (CSA / KIF / KI2) で保存する
		void writeKifu(string path, string fmt) {
			KifuFile.WriteKifu(path, fmt, KifuTesu, Kifu, Ban, kifuHeader(fmt), tailor);
		}

		// 棋譜ファイルを拡張子の形式で開く
		void openKifu(string path) {
			try {
				// The format is the extension in upper case (e.g. .kif gives KIF); read and parse
				// errors end in a message box.
				readKifu(File.ReadAllText(path, Encoding.Default), Path.GetExtension(path).TrimStart('.').ToUpper());
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "棋譜・局面を開く");
			}
		}

		// 持駒の文字列(飛から歩の順、例: 角　歩三)
		string handText(int ply, int side) {
			string s = string.Empty;
			for (int t = 7; t >= 1; t--) {
				int n = Hand[ply, side, t - 1];
				// Pieces are joined with a full-width space, and counts above one are written in
				// kanji numerals after the piece.
				if (n > 0) s += (s == string.Empty ? "" : "　") + Tool.koma2Str(t, true) + (n > 1 ? Tool.Num2Jp(n, true) : "");
			}
			return s == string.Empty ? "なし" : s;
		}

		// ply の局面図: CSA (P1..P9, P+, P-)、KIF (持駒と | の段)、罫線 (KIF と同じ図を罫線で)
		string boardText(string fmt, int ply) {
			bool rule = fmt == "罫線";
			string s = string.Empty;
			// The KIF frame line is dropped in the ruled layout, which draws box-line rows
			// instead.
			string bar = rule ? string.Empty : "+---------------------------+\r\n";
			if (fmt != "CSA") {
				s = "後手の持駒：" + handText(ply, 1) + "\r\n ";
				for (int suji = 9; suji >= 1; suji--) s += rule ? "  " + Tool.Num2Jp(suji, false) + "  " : " " + Tool.Num2Jp(suji, false);
				s += "\r\n" + (rule ? ruleLine("┌", "┬", "┐") : bar);
			}
			for (int dan = 1; dan <= 9; dan++) {
				s += fmt == "CSA" ? "P" + dan : rule ? "│" : "|";
				for (int suji = 9; suji >= 1; suji--) {
					int k = Ban[ply, (suji - 1) * 9 + dan];
					// Codes below 32 are sente (+); gote pieces get - in CSA and a v prefix in
					// KIF.
					if (fmt == "CSA") s += k == 0 ? " * " : (k < 32 ? "+" : "-") + Tool.koma2Str(k, false);
					else s += (k == 0 ? " ・" : (k < 32 ? " " : "v") + Tool.koma2Str(k, true)) + (rule ? " │" : "");
				}
				if (fmt != "CSA") s += (rule ? "" : "|") + Tool.Num2Jp(dan, true);
				s += "\r\n" + (rule ? ruleLine(dan < 9 ? "├" : "└", dan < 9 ? "┼" : "┴", dan < 9 ? "┤" : "┘") : "");
			}
			if (fmt != "CSA") return s + bar + "先手の持駒：" + handText(ply, 0) + "\r\n";
			for (int side = 0; side < 2; side++) {
				s += side == 0 ? "P+" : "P-";
				// Each stand piece is repeated as 00 plus its piece string once per piece held.
				for (int t = 7; t >= 1; t--) s += string.Concat(Enumerable.Repeat("00" + Tool.koma2Str(t, false), Hand[ply, side, t - 1]));
				s += "\r\n";
			}
			return s;
		}

		static string ruleLine(string left, string mid, string right) {
			return left + string.Join(mid, Enumerable.Repeat("──", 9)) + right + "\r\n";
		}

		// 局面コピーの文字列(局面図と手番、USI は sfen)
		string boardCopyText(string fmt) {
			// The number passed to pos2sfen is Tesu, plus one when Sente0 is false.
			if (fmt == "USI") return "sfen " + USI.pos2sfen(getBan(Tesu), getDai(Tesu), Sente0 ? Tesu : Tesu + 1);
			return boardText(fmt, Tesu) + (fmt == "CSA" ? (Sente() ? "+" : "-") : Sente() ? "先手番" : "後手番") + "\r\n";
		}

		// 貼り付けの文字列を内容で判別して読む。読めなければ false
		bool pasteKifu(string text) {
			string s = text.Trim();
			// A USI command prefix is dropped so that bare startpos or sfen text is read the same
			// way.
			if (s.StartsWith("position ")) s = s.Substring(9).Trim();
			int[] ban = new int[BANSIZE];
			int[] dai = new int[DAISIZE];
			bool sente = true;
			if (s.StartsWith("startpos")) {
				int n;
				int[,] kifu = new int[MAXTESU, 9];
				USI.strUSIkifu2Kifu(s, out n, kifu);
				Tool.initialBan(0, ban);
				loadKifu(ban, dai, true, 0, n, kifu, emptyHeader(), string.Empty);
			} else if (USI.sfen2pos(s, ref ban, ref dai, ref sente)) {
				loadKifu(ban, dai, sente, 0, 0, null, emptyHeader(), string.Empty);
			} else {
				RegexOptions m = RegexOptions.Multiline;
				// The KI2 check comes before the hand-line check, so a KI2 record that also
				// carries a diagram stays KI2; a diagram alone is read as KIF.
				string fmt = Regex.IsMatch(s, @"^(P[1I]|[+-]\d{4}[A-Z]{2})", m) ? "CSA" : s.Contains("手数-") ? "KIF" : Regex.IsMatch(s, @"^\s*[▲△▽]", m) ? "KI2" : s.Contains("の持駒：") ? "KIF" : null;
				if (fmt == null) return false;
				readKifu(s, fmt);
			}
			return true;
		}

		// 局面画像: 盤と持駒を文字で描く(後手の駒と持駒は逆さ)
		void saveImage(string path) {
			// int.Parse throws on a non-numeric size; mnuSaveImage_Click catches it and shows the
			// message.
			int size = int.Parse(FOption.txtOutputImageSize.Text);
			// Eleven cells across leave a one-cell margin around the 9 × 9 grid, and the glyphs
			// are 70 % of a cell.
			float cell = size / 11f;
			float x0 = cell, y0 = cell;
			string name = FOption.lblOutputImageFont.Text;
			using (Font font = new Font(name == string.Empty ? Font.FontFamily.Name : name, cell * 0.7f, GraphicsUnit.Pixel))
			using (Bitmap bmp = new Bitmap(size, size))
			using (Graphics g = Graphics.FromImage(bmp)) {
				g.Clear(Color.White);
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				for (int i = 0; i <= 9; i++) {
					g.DrawLine(Pens.Black, x0 + i * cell, y0, x0 + i * cell, y0 + 9 * cell);
					g.DrawLine(Pens.Black, x0, y0 + i * cell, x0 + 9 * cell, y0 + i * cell);
				}
				for (int suji = 1; suji <= 9; suji++) {
					for (int dan = 1; dan <= 9; dan++) {
						int k = Ban[Tesu, (suji - 1) * 9 + dan];
						// Codes from 32 up belong to gote and are drawn upside down.
						if (k > 0) drawText(g, Tool.koma2Str(k, true), font, x0 + (9.5f - suji) * cell, y0 + (dan - 0.5f) * cell, k >= 32);
					}
				}
				drawText(g, "☗" + handText(Tesu, 0), font, size / 2f, size - cell / 2, false);
				drawText(g, "☖" + handText(Tesu, 1), font, size / 2f, cell / 2, true);
				bmp.Save(path, ImageFormat.Png);
			}
		}

		// 文字列を (x, y) を中心に書く。flip なら 180 度回す
		static void drawText(Graphics g, string s, Font font, float x, float y, bool flip) {
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }) {
				// The rotation is applied after the translation, so it turns the text around (x,
				// y); ResetTransform keeps it from affecting the next call.
				g.TranslateTransform(x, y);
				if (flip) g.RotateTransform(180);
				g.DrawString(s, font, Brushes.Black, 0, 0, sf);
				g.ResetTransform();
			}
		}

		void mnuOpen_Click(object sender, EventArgs e) {
			openFileDialog.Filter = "棋譜ファイル(*.csa;*.kif;*.ki2)|*.csa;*.kif;*.ki2";
			openFileDialog.FileName = string.Empty;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK) openKifu(openFileDialog.FileName);
		}

		void mnuSave_Click(object sender, EventArgs e) {
			saveFileDialog.Filter = "CSA形式(*.csa)|*.csa|KIF形式(*.kif)|*.kif|KI2形式(*.ki2)|*.ki2";
			saveFileDialog.FileName = string.Empty;
			// FilterIndex counts from 1, so subtracting one selects CSA, KIF or KI2 from
			// kifuFormats.
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK) writeKifu(saveFileDialog.FileName, kifuFormats[saveFileDialog.FilterIndex - 1]);
		}

		// 局面を指し手のない KIF ファイルで保存する
		void mnuSaveBoard_Click(object sender, EventArgs e) {
			saveFileDialog.Filter = "KIF形式(*.kif)|*.kif";
			saveFileDialog.FileName = string.Empty;
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK) writeBoard(saveFileDialog.FileName);
		}

		void writeBoard(string path) {
			string[] header = emptyHeader();
			header[13] = boardText("KIF", Tesu);
			int[,] kifu = new int[1, 9];
			// With zero moves, only row 0's side field is written, recording the side to move.
			kifu[0, 0] = Sente() ? 0 : 1;
			KifuFile.WriteKifu(path, "KIF", 0, kifu, header, string.Empty);
		}

		void mnuSaveImage_Click(object sender, EventArgs e) {
			saveFileDialog.Filter = "PNG(*.png)|*.png";
			saveFileDialog.FileName = string.Empty;
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
			try {
				saveImage(saveFileDialog.FileName);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "局面画像の保存");
			}
		}

		void mnuPaste_Click(object sender, EventArgs e) {
			if (!pasteKifu(Clipboard.GetText())) MessageBox.Show("クリップボードの内容は棋譜・局面として読めません。", "棋譜/局面貼り付け");
		}

		// 棋譜コピー: mnuCopy1a..d = CSA, KIF, KI2, USI
		void mnuCopyKifu(object sender, EventArgs e) {
			// The sender's position among the four copy items selects the format, in kifuFormats
			// order.
			string fmt = kifuFormats[Array.IndexOf(new object[] { mnuCopy1a, mnuCopy1b, mnuCopy1c, mnuCopy1d }, sender)];
			string text = fmt == "USI" ? "position " + USI.kifu2USIstr(KifuTesu, Kifu) : fmt == "CSA" ? KifuFile.Kifu2CsaStr(KifuTesu, Kifu, kifuHeader(fmt), tailor)
				: fmt == "KIF" ? KifuFile.Kifu2KifStr(KifuTesu, Kifu, kifuHeader(fmt), tailor) : KifuFile.Kifu2Ki2Str(KifuTesu, Kifu, Ban, kifuHeader(fmt), tailor);
			// Passing true asks the clipboard to keep the data after the program exits.
			Clipboard.SetDataObject(text, true);
		}

		// 局面コピー: mnuCopy2a..d = CSA, KIF/KI2, 罫線付, USI
		void mnuCopyBoard(object sender, EventArgs e) {
			// KIF and KI2 share the same diagram.
			string fmt = new string[] { "CSA", "KIF", "罫線", "USI" }[Array.IndexOf(new object[] { mnuCopy2a, mnuCopy2b, mnuCopy2c, mnuCopy2d }, sender)];
			Clipboard.SetDataObject(boardCopyText(fmt), true);
		}
	}
}
