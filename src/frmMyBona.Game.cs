/*
 * Runs shogi games between people and engine processes on this form, and drives hint searches and
 * whole-kifu analysis through a third engine slot. startGame resets clocks and scores and starts a
 * process for each engine side, then nextTurn asks the side to move; an engine gets the kifu
 * through think as a CSA file, and its stdout lines are marshalled onto the UI thread into
 * engineLine, which sends info lines to showInfo and move lines to answer. answer plays the move
 * on the board, afterMove books the time and calls nextTurn again, and this repeats until endGame.
 * busy gates the menus, and a consecutive series reuses startGame and swaps sides on even-numbered
 * games.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// エンジンのプロセス(0 先手、1 後手、2 ヒント・棋譜解析)と考えている局面の手数(-1 は思考中でない)
		Process[] eng = new Process[3];
		/// <summary>
		/// thinkPly also works as the thinking flag: engineLine drops every line while it is -1, so
		/// output that arrives after answer or quitEngine is ignored.
		/// </summary>
		int[] thinkPly = { -1, -1, -1 };
		// エンジンごとの最新の評価値と読み筋(CSA の指し手)、対局者ごとの NPS の合計と回数
		int[] lastScore = new int[3];
		string[][] lastPv = new string[3][];
		long[] npsSum = new long[2];
		int[] npsCount = new int[2];
		// 各手数の評価値(先手有利が正)、最新の読み手順(表示した文字列)とその手数、指し手表現で作り直す関数
		int?[] scores = new int?[MAXTESU + 1];
		string tejun = string.Empty;
		int tejunPly;
		/// <summary>
		/// Kept as a function rather than a string so that rewriteTejun can rebuild the text after
		/// the move notation changes.
		/// </summary>
		Func<string> tejunText;
		frmTejun FTejun;
		// 対局中か、対局者(cboSente/cboGote の番号、0 は人間)、この手の秒数と対局者ごとの消費時間
		bool playing;
		int[] player = new int[2];
		int moveSec;
		int[] totalSec = new int[2];
		// 終局をメッセージボックスで知らせない(テスト用)
		bool quietEnd;
		// 連続対局の何局目か(0 は連続対局中でない)、局数、はじめの先手・後手の勝ち数
		int contGame, contTotal;
		int[] contWins = new int[2];
		// 棋譜解析中の手数(-1 は解析中でない)
		int analysisPly = -1;

		/// <summary>
		/// The log, series and analysis files sit next to the executable and are only ever appended
		/// to here.
		/// </summary>
		static string logPath {
			get { return Path.Combine(Application.StartupPath, "MyBona.log"); }
		}

		static string contPath {
			get { return Path.Combine(Application.StartupPath, "MyBonaCont.txt"); }
		}

		static string analysisPath {
			get { return Path.Combine(Application.StartupPath, "MyBonaAnalysis.txt"); }
		}

		bool busy {
			// This stays true between games of a series, because contGame remains above zero until
			// the series ends.
			get { return playing || analysisPly >= 0 || contGame > 0; }
		}

		// 棋譜の最後の局面の手番(0 先手、1 後手)
		int turn() {
			// With Sente0 true, even move counts give 0; with Sente0 false they give 1, so
			// KifuTesu 0 yields 1.
			return Sente0 == (KifuTesu % 2 == 0) ? 0 : 1;
		}

		// 設定欄の先手(0)・後手(1)のコントロール
		Control sideCtl(string name, int side) {
			// The per-side controls are found by name plus side digit, for example "nudTimeA1".
			return grpControl.Controls[name + side];
		}

		int setting(string name, int side) {
			return (int)((NumericUpDown)sideCtl(name, side)).Value;
		}

		string playerName(int side) {
			// The names come from cboSente's item list for both sides, while player holds the
			// index picked in either combo.
			return cboSente.Items[player[side]].ToString();
		}

		void cmdStart(object sender, EventArgs e) {
			bool resume = sender == mnuResume || sender == tsbResume;
			if (FOption.chkConfirmBegin.Checked && MessageBox.Show(resume ? "現局面から対局を再開しますか。" : "新規に対局を開始しますか。", "対局", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			startGame(resume);
		}

		// 対局を始める: resume なら Tesu の局面から、でなければ棋譜の開始局面から
		bool startGame(bool resume) {
			// On even-numbered games of a series the engines swap seats, so in game 2 cboGote's
			// engine plays sente; with contGame 0 nothing swaps.
			bool swap = contGame % 2 == 0 && contGame > 0;
			player[0] = swap ? cboGote.SelectedIndex : cboSente.SelectedIndex;
			player[1] = swap ? cboSente.SelectedIndex : cboGote.SelectedIndex;
			for (int s = 0; s < 2; s++) {
				// This returns before the board is touched if an engine file is missing, and
				// contStart relies on that false.
				if (player[s] > 0 && !engineExists(player[s] - 1)) return false;
			}
			if (!resume) Tesu = 0;
			// Truncates the kifu to Tesu moves and keeps only the first Tesu + 1 list entries, so
			// a resumed game continues from the shown position.
			KifuTesu = Tesu;
			tailor = string.Empty;
			while (listKifu.Items.Count > Tesu + 1) listKifu.Items.RemoveAt(Tesu + 1);
			setTesu(Tesu);
			totalSec[0] = totalSec[1] = moveSec = 0;
			// Kifu[k, 8] holds each side's cumulative seconds after move k, so plain assignment
			// leaves each total at that side's last move.
			for (int k = 0; k < Tesu; k++) totalSec[Kifu[k, 0]] = Kifu[k, 8];
			// Scores before Tesu are kept when resuming; only the positions to be replayed are
			// cleared.
			for (int k = Tesu; k <= MAXTESU; k++) scores[k] = null;
			for (int s = 0; s < 2; s++) {
				npsSum[s] = npsCount[s] = 0;
				foreach (string n in new string[] { "txtHash", "txtCpu", "txtNps", "txtScore", "txtAve" }) tabPanel1.Controls[n + s].Text = "0";
				showClock(s, 0, totalSec[s]);
				(s == 0 ? lblTimerS : lblTimerG).ForeColor = DefaultForeColor;
				if (player[s] > 0) startSide(s);
			}
			tejunForm().lstTejun.Items.Clear();
			picScore.Invalidate();
			// playing must be true before nextTurn, because afterMove does nothing for clocks or
			// turns while it is false.
			playing = true;
			setControls();
			Timer.Start();
			nextTurn();
			return true;
		}

		// 手番の対局者に指させる(エンジンなら考えさせ、人間ならマウスを待つ)
		void nextTurn() {
			int s = turn();
			tssMode.Text = (s == 0 ? "先手" : "後手") + "(" + playerName(s) + ")の手番";
			// Reaching MAXTESU ends the game as an interruption before anyone is asked to move.
			if (KifuTesu >= MAXTESU) endGame("中断");
			else if (player[s] > 0) think(s, KifuTesu);
		}

		// 終局: end は 投了(手番の側の負け)、中断、時間切れ
		void endGame(string end) {
			// The side to move is the loser, because a resignation or time-out always happens on
			// that side's own turn.
			int loser = turn();
			tailor = end;
			Timer.Stop();
			playing = false;
			quitEngine(0);
			quitEngine(1);
			setControls();
			string result = end == "中断" ? end : (loser == 0 ? "後手" : "先手") + "の勝ち";
			// For example, a resignation at KifuTesu 57 with loser 0 gives "まで57手で後手の勝ち".
			string text = "まで" + KifuTesu + "手で" + (end == "時間切れ" ? "時間切れにより" : "") + result;
			tssMode.Text = text;
			// The winner is passed as 1 - loser, or -1 for an interruption, which contResult does
			// not count.
			if (contGame > 0) contResult(result, end == "中断" ? -1 : 1 - loser);
			else if (!quietEnd) MessageBox.Show(text, "対局");
		}

		void cmdHalt(object sender, EventArgs e) {
			if (analysisPly >= 0) endAnalysis();
			else if (playing) {
				// Setting contTotal to the current game stops the series after this game, because
				// contResult will not start another.
				contTotal = contGame;
				// Halting on a human's turn counts as that human's resignation; halting on an
				// engine's turn is an interruption.
				endGame(player[turn()] == 0 ? "投了" : "中断");
			}
		}

		// 対局中は開始の項目、手合い、対局者、設定を使えなくし、中断を使えるようにする
		void setControls() {
			foreach (ToolStripItem item in new ToolStripItem[] { mnuStart, tsbStart, mnuResume, tsbResume, mnuContStart, mnuAnalysis }) item.Enabled = !busy;
			mnuHalt.Enabled = tsbHalt.Enabled = busy;
			btnStart.Enabled = cboTeai.Enabled = cboSente.Enabled = cboGote.Enabled = !busy;
			// Re-running PlayerSelected refreshes each side's enabled settings for the new busy
			// state.
			PlayerSelected(cboSente, EventArgs.Empty);
			PlayerSelected(cboGote, EventArgs.Empty);
			lblContStatus.Text = "連続対局 " + contGame + "/" + contTotal;
			lblContStatus.Visible = contGame > 0;
		}

		// エンジンの側はエンジンの設定を、人間の側は制限時間を設定するときだけ持ち時間を使えるようにする
		void PlayerSelected(object sender, EventArgs e) {
			int s = sender == cboGote ? 1 : 0;
			bool engine = !busy && ((ComboBox)sender).SelectedIndex > 0;
			foreach (string n in new string[] { "cboTime", "nudThread", "chkPonder", "cboResign", "cboBook", "nudNode", "nudDepth" }) sideCtl(n, s).Enabled = engine;
			ComboBox time = (ComboBox)sideCtl("cboTime", s);
			if (engine && time.SelectedIndex < 0) time.SelectedIndex = 0;
			// A human side's time fields are usable only while idle and only when time warnings
			// are on, since the timer reads them only then.
			if (!engine) sideCtl("nudTimeA", s).Enabled = sideCtl("nudTimeB", s).Enabled = !busy && FOption.chkTimeWarning.Checked;
			else if (s == 0) cboTime0_SelectedIndexChanged(time, e);
			else cboTime1_SelectedIndexChanged(time, e);
		}

		// 人間が盤上で指してよいか(対局中は人間の手番だけ)
		bool humanTurn() {
			// When nothing runs the board is free; during a game only the latest position may be
			// moved on, and only on a human's turn.
			return !busy || (playing && Tesu == KifuTesu && player[turn()] == 0);
		}

		// 盤上で手が指されたあと(駒音、時計、次の手番)
		void afterMove() {
			if (FOption.chkSound.Checked) playSound();
			if (!playing) return;
			// k is the move just made: column 7 gets its seconds and column 8 the side's running
			// total, which startGame reads back on resume.
			int k = KifuTesu - 1;
			int s = Kifu[k, 0];
			totalSec[s] += moveSec;
			Kifu[k, 7] = moveSec;
			Kifu[k, 8] = totalSec[s];
			showClock(s, moveSec, totalSec[s]);
			(s == 0 ? lblTimerS : lblTimerG).ForeColor = DefaultForeColor;
			// moveSec is reset before nextTurn so that the next side's clock starts at zero.
			moveSec = 0;
			nextTurn();
		}

		void playSound() {
			string path = FOption.txtSoundPath.Text;
			try {
				(path == string.Empty ? new SoundPlayer(new ComponentResourceManager(typeof(frmMyBona)).GetStream("blank.wav")) : new SoundPlayer(path)).Play();
			} catch (Exception ex) {
				MessageBox.Show(path + "\n" + ex.Message, "駒音");
			}
		}

		// 手番の側の時計を進める。人間に制限時間があれば警告時間で赤くしてビープ、使い切れば時間切れ
		void timer_Tick(object sender, EventArgs e) {
			int s = turn();
			moveSec++;
			showClock(s, moveSec, totalSec[s] + moveSec);
			if (player[s] > 0 || !FOption.chkTimeWarning.Checked) return;
			Label lbl = s == 0 ? lblTimerS : lblTimerG;
			// left is the unused main time floored at 0 plus the per-move seconds, minus this
			// move's time; with A 10, B 30, total 590 and moveSec 25 it gives 10 + 30 − 25 = 15.
			int left = Math.Max(setting("nudTimeA", s) * 60 - totalSec[s], 0) + setting("nudTimeB", s) - moveSec;
			// The red check makes the beep fire once per move, because afterMove and startGame
			// reset the colour.
			if (left <= FOption.nudTimeWarning.Value && lbl.ForeColor != Color.Red) {
				lbl.ForeColor = Color.Red;
				SystemSounds.Beep.Play();
			}
			if (left <= 0) endGame("時間切れ");
		}

		// この手の時間/消費時間の合計
		void showClock(int side, int sec, int total) {
			(side == 0 ? lblTimerS : lblTimerG).Text = string.Format("{0:00}:{1:00}/{2:000}:{3:00}", sec / 60, sec % 60, total / 60, total % 60);
		}

		// ---- エンジン ----

		bool engineExists(int index) {
			if (File.Exists(engines[index][1])) return true;
			MessageBox.Show(engines[index][1] + " がありません。", "エンジン");
			return false;
		}

		string timeLimit(int a, int b) {
			return "time " + a + " " + b + (FOption.chkStrictTime.Checked ? " strict" : " loose");
		}

		// 登録エンジン index を who として起動し、設定を送る
		void startEngine(int who, int index, int threads, int sec, bool ponder, string limit) {
			Process p = new Process();
			p.StartInfo = new ProcessStartInfo(engines[index][1]) {
				UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, CreateNoWindow = true,
				WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(engines[index][1]))
			};
			p.OutputDataReceived += (o, a) => {
				// Output arrives on a pool thread; BeginInvoke moves it to the UI thread, and the
				// checks skip forms without a handle or already disposed.
				if (a.Data != null && IsHandleCreated && !IsDisposed) BeginInvoke((Action)(() => engineLine(p, a.Data)));
			};
			p.Start();
			p.BeginOutputReadLine();
			eng[who] = p;
			// These settings go to the engine right after it starts, before any read or move
			// command.
			send(who, "hash " + hash_length(sec, threads));
			send(who, "tlp num " + threads);
			send(who, "ponder " + (ponder ? "on" : "off"));
			send(who, "book " + (FOption.chkNarrowBook.Checked ? "narrow" : "wide"));
			send(who, "limit " + limit);
		}

		// 対局者 side のエンジンをその側の設定で起動する
		void startSide(int side) {
			int a = setting("nudTimeA", side), b = setting("nudTimeB", side);
			string[] limits = { timeLimit(a, b), "nodes " + setting("nudNode", side), "depth " + setting("nudDepth", side) };
			// The cboTime index picks the time, node or depth limit, and a missing selection
			// counts as the time limit.
			int mode = Math.Max(((ComboBox)sideCtl("cboTime", side)).SelectedIndex, 0);
			startEngine(side, player[side] - 1, setting("nudThread", side), a * 60 + b, ((CheckBox)sideCtl("chkPonder", side)).Checked, limits[mode]);
		}

		void quitEngine(int who) {
			if (eng[who] == null) return;
			send(who, "quit");
			// Once the slot is cleared, later lines from that process give IndexOf -1 in
			// engineLine and are only logged.
			eng[who] = null;
			thinkPly[who] = -1;
		}

		void send(int who, string line) {
			log(who, " > ", line);
			eng[who].StandardInput.WriteLine(line);
		}

		static void log(int who, string dir, string line) {
			File.AppendAllText(logPath, DateTime.Now.ToString("HH:mm:ss ") + who + dir + line + Environment.NewLine);
		}

		// エンジン who に ply 手目までの棋譜を読ませて考えさせる
		void think(int who, int ply) {
			// Each slot writes its own file, which is overwritten on every call.
			string path = Path.Combine(Application.StartupPath, "MyBona" + who + ".csa");
			string[] header = emptyHeader();
			header[13] = boardText("CSA", 0);
			KifuFile.WriteKifu(path, "CSA", ply, Kifu, header, string.Empty);
			thinkPly[who] = ply;
			lastScore[who] = 0;
			lastPv[who] = new string[0];
			int n;
			// For players only: with cboBook "30" the book is on for plies 0 to 29 and off from
			// 30; non-numeric text leaves it always on.
			if (who < 2) send(who, "book " + (!int.TryParse(sideCtl("cboBook", who).Text, out n) || ply < n ? "on" : "off"));
			send(who, "read " + path);
			send(who, "move");
		}

		// エンジンの出力の 1 行(UI スレッド)
		void engineLine(Process p, string line) {
			int who = Array.IndexOf(eng, p);
			log(who, " < ", line);
			// A line from a process no longer in eng is still logged, with who as -1.
			if (who < 0 || thinkPly[who] < 0) return;
			string[] w = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length > 1 && w[0] == "info") showInfo(who, w);
			else if (w.Length > 1 && w[0] == "move") answer(who, w[1]);
		}

		// info score S depth D nodes N nps R hash H cpu C pv M1 M2 …
		void showInfo(int who, string[] w) {
			string score = "0", nps = "0", hash = "0", cpu = "0";
			int i = 1;
			// Reads key/value pairs until "pv", leaving i on that token; without a pv the Skip
			// below yields nothing.
			for (; i + 1 < w.Length && w[i] != "pv"; i += 2) {
				if (w[i] == "score") score = w[i + 1];
				else if (w[i] == "nps") nps = w[i + 1];
				else if (w[i] == "hash") hash = w[i + 1];
				else if (w[i] == "cpu") cpu = w[i + 1];
			}
			int ply = thinkPly[who];
			// An unparseable score leaves lastScore at 0.
			int.TryParse(score, out lastScore[who]);
			string[] pv = lastPv[who] = w.Skip(i + 1).ToArray();
			// A hint's score outside analysis is not stored in the graph.
			if (who < 2 || analysisPly >= 0) scores[ply] = lastScore[who];
			picScore.Invalidate();
			long r;
			if (who < 2) {
				tabPanel1.Controls["txtScore" + who].Text = score;
				tabPanel1.Controls["txtNps" + who].Text = nps;
				tabPanel1.Controls["txtHash" + who].Text = hash;
				tabPanel1.Controls["txtCpu" + who].Text = cpu;
				if (long.TryParse(nps, out r)) {
					npsSum[who] += r;
					npsCount[who]++;
					// The average is taken over info lines, not weighted by time.
					tabPanel1.Controls["txtAve" + who].Text = (npsSum[who] / npsCount[who]).ToString();
				}
			}
			string head = (who < 2 ? "" : analysisPly >= 0 ? "解析 " : "ヒント ") + "評価値 " + score + " ";
			// The closure captures pv and ply, so later rewrites show the same line in the new
			// notation.
			showTejun(ply, () => head + pvText(pv, 0, ply));
		}

		// 読み手順をステータスバーと読み手順ウィンドウに出す
		void showTejun(int ply, Func<string> text) {
			tejunPly = ply;
			tejunText = text;
			rewriteTejun();
			ListBox list = tejunForm().lstTejun;
			// The window keeps every info line as history, while tejun holds only the latest.
			list.Items.Add(tejun);
			list.TopIndex = list.Items.Count - 1;
		}

		// 最新の読み手順を今の指し手表現で出し直す
		void rewriteTejun() {
			// The ply is shown 1-based, so tejunPly 0 reads "1手目".
			if (tejunText != null) tssInfo.Text = tejun = (tejunPly + 1) + "手目 " + tejunText();
		}

		// CSA の指し手 "+7776FU" を ban の上の手 {側, 移動元筋, 段, 移動先筋, 段, 指した後の駒, 成り} にする
		static int[] csaMove(string m, int[] ban) {
			int fs, fd, ts, td, type;
			Tool.Csa2Move(m.Substring(1), out fs, out fd, out ts, out td, out type);
			int side = m[0] == '+' ? 0 : 1;
			// A move is a promotion when the result type is above 8, it comes from the board
			// rather than a drop (fs 0), and the source square's low four bits are at most 8.
			int promote = type > 8 && fs > 0 && (ban[(fs - 1) * 9 + fd] & 15) <= 8 ? 1 : 0;
			return new int[] { side, fs, fd, ts, td, (side == 0 ? 16 : 32) + type, promote };
		}

		// w[start..] の CSA の指し手の列を ply の局面から指し手表現の文字列にする
		string pvText(string[] w, int start, int ply) {
			int[] ban = getBan(ply), dai = getDai(ply);
			// ps and pd are the previous move's destination; each move passes them to moveStr and
			// then becomes the previous move.
			int ps = ply > 0 ? Kifu[ply - 1, 3] : 0, pd = ply > 0 ? Kifu[ply - 1, 4] : 0;
			StringBuilder sb = new StringBuilder();
			// Stops at the first token that is not a signed CSA move of at least 7 characters.
			for (int i = start; i < w.Length && w[i].Length >= 7 && (w[i][0] == '+' || w[i][0] == '-'); i++) {
				int[] m = csaMove(w[i], ban);
				sb.Append(moveStr(m[0], m[1], m[2], m[3], m[4], m[5], m[6], ps, pd, ban) + " ");
				// Each move is applied to ban and dai, so the next one is read from the resulting
				// position.
				Tool.makeMove(ban, dai, m[1], m[2], m[3], m[4], m[5]);
				ps = m[3];
				pd = m[4];
			}
			return sb.ToString().TrimEnd();
		}

		string answerText(string m, int ply) {
			return m == "%TORYO" ? "投了" : pvText(new string[] { m }, 0, ply);
		}

		// 投了値: 先手は評価値が -値 以下、後手は +値 以上で投了(なしは投了しない)
		bool resigns(int side, int score) {
			int v;
			// With cboResign "1500", sente resigns at a score of -1500 or lower and gote at 1500
			// or higher; non-numeric text never resigns.
			return int.TryParse(sideCtl("cboResign", side).Text, out v) && (side == 0 ? score <= -v : score >= v);
		}

		// エンジンの指し手: 対局なら着手待ち時間のあと盤上で指す。ヒント・棋譜解析は指さずに示す
		void answer(int who, string m) {
			int ply = thinkPly[who];
			// Clearing thinkPly first makes engineLine ignore any further output for this search.
			thinkPly[who] = -1;
			if (who == 2) {
				if (analysisPly >= 0) analysed(m, ply);
				else {
					// The hint engine is quit after each answer, so every hint starts a fresh
					// process.
					quitEngine(2);
					string head = "ヒント " + answerText(m, ply) + " 評価値 " + lastScore[2] + " ";
					string[] pv = lastPv[2];
					showTejun(ply, () => head + pvText(pv, 0, ply));
				}
				return;
			}
			if (m == "%TORYO" || resigns(who, lastScore[who])) {
				endGame("投了");
				return;
			}
			// The move is decoded now, against the position it was searched for, before any delay.
			int[] mv = csaMove(m, getBan(ply));
			Process p = eng[who];
			Action play = () => {
				// During the delay the game may end or the engine be replaced, so the play is
				// dropped unless the same process still owns the slot.
				if (!playing || eng[who] != p) return;
				// Jumps the display back to the latest position in case the user was browsing
				// earlier moves.
				setTesu(KifuTesu);
				playMove(mv[1], mv[2], mv[3], mv[4], mv[5], mv[6]);
			};
			// The delay is read with an invariant decimal point, so "0.5" gives 500 ms; the
			// continuation goes back to the UI thread via BeginInvoke.
			int ms = (int)(double.Parse(FOption.cboSleepTime.Text, CultureInfo.InvariantCulture) * 1000);
			if (ms == 0) play();
			else Task.Delay(ms).ContinueWith(t => BeginInvoke(play));
		}

		void tsbMoveNow_Click(object sender, EventArgs e) {
			for (int who = 0; who < 3; who++) {
				// Every engine that is still thinking is told to move now.
				if (thinkPly[who] >= 0) send(who, "s");
			}
		}

		// tsbHintTime の「秒数 スレッド数」(正の数 2 つ)
		bool hintTime(out int sec, out int threads) {
			string[] w = tsbHintTime.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			sec = threads = 0;
			// The text "3 1" gives 3 seconds and 1 thread.
			return w.Length == 2 && int.TryParse(w[0], out sec) && int.TryParse(w[1], out threads) && sec > 0 && threads > 0;
		}

		// ヒント・棋譜解析のエンジン index を tsbHintTime の秒数とスレッド数で起動する
		bool startHelper(int index, string title) {
			int sec, threads;
			if (engines.Count == 0) MessageBox.Show("エンジンが登録されていません。", title);
			else if (!hintTime(out sec, out threads)) MessageBox.Show("思考時間[秒]とスレッド数を「3 1」のように正の数 2 つで入力してください。", title);
			else if (eng[2] == null && engineExists(index)) {
				// The helper gets no main time, only sec seconds per move.
				startEngine(2, index, threads, sec, false, timeLimit(0, sec));
				return true;
			}
			return false;
		}

		void tsbHint_Click(object sender, EventArgs e) {
			int c = (Sente() ? cboSente : cboGote).SelectedIndex;
			// The engine chosen for the side to move searches the hint; a human side (index 0)
			// falls back to the first registered engine.
			if (startHelper(Math.Max(c - 1, 0), "ヒント")) think(2, Tesu);
		}

		frmTejun tejunForm() {
			if (FTejun == null) {
				FTejun = new frmTejun();
				// A user close only hides the window, so its history survives; other close reasons
				// go ahead.
				FTejun.FormClosing += (o, a) => {
					if (a.CloseReason != CloseReason.UserClosing) return;
					a.Cancel = true;
					FTejun.Hide();
				};
			}
			return FTejun;
		}

		void mnuTejun_Click(object sender, EventArgs e) {
			if (!tejunForm().Visible) FTejun.Show(this);
			FTejun.Activate();
		}

		void mnuCopy3_Click(object sender, EventArgs e) {
			if (tejun != string.Empty) Clipboard.SetText(tejun);
		}

		// 各手数の評価値(先手有利が上、縦は ± スコアグラフ最大値)
		void picScore_Paint(object sender, PaintEventArgs e) {
			int w = picScore.ClientSize.Width - 1, h = picScore.ClientSize.Height - 1;
			// The x scale covers at least 100 plies and values are clamped to ±max; with h 100,
			// max 2000 and v 1000, y = 50 − 1000·50/2000 = 25.
			int max = (int)FOption.nudMaxScore.Value, n = Math.Max(KifuTesu, 100);
			e.Graphics.DrawLine(Pens.Gray, 0, h / 2, w, h / 2);
			Point? prev = null;
			for (int k = 0; k <= KifuTesu; k++) {
				if (scores[k] == null) continue;
				int v = Math.Max(-max, Math.Min(max, scores[k].Value));
				Point pt = new Point(k * w / n, h / 2 - v * (h / 2) / max);
				// Null plies are skipped, so the line joins the nearest scored plies across any
				// gap.
				if (prev != null) e.Graphics.DrawLine(Pens.Red, prev.Value, pt);
				prev = pt;
			}
		}

		// ---- 連続対局・棋譜解析 ----

		void mnuContStart_Click(object sender, EventArgs e) {
			// A series needs engines on both sides, because nobody would move for a human.
			if (cboSente.SelectedIndex <= 0 || cboGote.SelectedIndex <= 0) {
				MessageBox.Show("先手・後手ともエンジンを選んでください。", "連続対局");
				return;
			}
			contGame = 1;
			contTotal = (int)FOption.nudContGame.Value;
			contWins = new int[2];
			contStart();
		}

		void contStart() {
			if (startGame(false)) return;
			// If startGame refuses, for example because an engine file is missing, the series is
			// cancelled.
			contGame = 0;
			setControls();
		}

		// 連続対局の 1 局の結果を書き、次の局へ(winSide: 勝った側、-1 は中断)。終われば勝ち数を書く
		void contResult(string result, int winSide) {
			// One line per game: game number, sente name, gote name, result and number of moves.
			File.AppendAllText(contPath, contGame + "," + playerName(0) + "," + playerName(1) + "," + result + "," + KifuTesu + Environment.NewLine, Encoding.UTF8);
			// Wins are credited to the combo seats: in game 2 a sente win goes to index 1,
			// cboGote's engine, which played sente there.
			if (winSide >= 0) contWins[(winSide == 0) == (contGame % 2 == 1) ? 0 : 1]++;
			if (contGame < contTotal) {
				contGame++;
				// Deferred so that the next game starts only after the current endGame call has
				// finished.
				BeginInvoke((Action)contStart);
				return;
			}
			string totals = cboSente.SelectedItem + " " + contWins[0] + "勝," + cboGote.SelectedItem + " " + contWins[1] + "勝";
			File.AppendAllText(contPath, "勝数," + totals + Environment.NewLine, Encoding.UTF8);
			tssMode.Text = "連続対局終了 " + totals;
			contGame = 0;
			setControls();
		}

		void mnuAnalysis_Click(object sender, EventArgs e) {
			if (KifuTesu == 0) MessageBox.Show("解析する棋譜がありません。", "棋譜解析");
			else if (startHelper(0, "棋譜解析")) {
				analysisPly = 0;
				setControls();
				tssMode.Text = "棋譜解析中";
				setTesu(0);
				think(2, 0);
			}
		}

		// 1 手分の解析結果(手数, 棋譜の手, エンジンの手, 評価値, 読み筋)を書き、次の手数へ
		void analysed(string m, int ply) {
			// Plies 0 to KifuTesu are analysed; the final position has no kifu move, so that
			// column stays empty.
			string move = ply < KifuTesu ? kifuLine(ply).Substring(5) : string.Empty;
			File.AppendAllText(analysisPath, ply + "," + move + "," + answerText(m, ply) + "," + lastScore[2] + "," + pvText(lastPv[2], 0, ply) + Environment.NewLine, Encoding.UTF8);
			scores[ply] = lastScore[2];
			picScore.Invalidate();
			// The position after the last move is analysed too, and then the analysis ends.
			if (++analysisPly > KifuTesu) endAnalysis();
			else {
				setTesu(analysisPly);
				think(2, analysisPly);
			}
		}

		void endAnalysis() {
			quitEngine(2);
			analysisPly = -1;
			setControls();
			tssMode.Text = "棋譜解析終了";
		}

		// ログ・連続対局結果・棋譜解析結果をテキストファイルの既定のプログラムで開く
		void cmdReadText(object sender, EventArgs e) {
			string path = sender == mnuLog ? logPath : sender == mnuContLog ? contPath : analysisPath;
			if (!File.Exists(path)) MessageBox.Show(path + " はまだありません。", "ファイルを開く");
			// Mono の ShellExecute は実行できないファイルを xdg-open に渡さないので、Unix では xdg-open で開く
			else if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + path + "\"");
			else Process.Start(path);
		}
	}
}
