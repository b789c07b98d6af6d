/*
 * Plays real games against the engine stub and checks the game, continuous-game and analysis
 * modes, plus two small input rules. engineForm walks up from the test directory to the folder
 * that holds the solution file, registers the built stub, and chooses it for both players, with
 * time choice 2, no start confirmation and zero wait. The wait helper pumps WinForms messages so
 * the form keeps running, and it gives up after 60 seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyBona.Tests {
	public class GameTests {
		// 代役エンジンを両方の対局者に登録し、探索深さ・着手待ち 0 秒・確認なしにする
		static Form engineForm() {
			Form f = new Form();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "MyBona.slnx"))) dir = Path.GetDirectoryName(dir);
			f.Get<List<string[]>>("engines").Add(new string[] { "代役", Path.Combine(dir, "stubs/Engine/bin/Debug/net48/Engine.exe") });
			f.Call("setPlayers");
			f.F.cboSente.SelectedIndex = f.F.cboGote.SelectedIndex = 1;
			f.F.cboTime0.SelectedIndex = f.F.cboTime1.SelectedIndex = 2;
			f.Get<frmOption>("FOption").chkConfirmBegin.Checked = false;
			f.Get<frmOption>("FOption").cboSleepTime.SelectedIndex = 0;
			return f;
		}

		static void wait(Func<bool> done) {
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < end) Application.DoEvents();
			// Asserting once more after the loop makes a timeout fail the test instead of passing
			// quietly.
			Assert.True(done());
		}

		static string[] lines(string name) {
			string path = Path.Combine(Application.StartupPath, name);
			string[] text = File.ReadAllLines(path);
			// Each result file is deleted once it has been read, so later tests and runs start
			// without it.
			File.Delete(path);
			return text;
		}

		[Fact]
		public void EngineGamePlaysAndHalts() {
			using (Form f = engineForm()) {
				f.Set("quietEnd", true);
				f.Click("cmdStart", f.F.btnStart);
				Assert.False(f.F.btnStart.Enabled);
				Assert.True(f.F.tsbHalt.Enabled);
				// The wait also ends if the game stops by itself, but the assertion after halting
				// still requires ten plies.
				wait(() => f.Get<int>("KifuTesu") >= 10 || !f.Get<bool>("playing"));
				f.Click("cmdHalt", f.F.tsbHalt);
				Assert.True(f.Get<int>("KifuTesu") >= 10);
				Assert.False(f.Get<bool>("playing"));
				Assert.NotEqual("", f.Get<string>("tailor"));
				Assert.True(f.F.btnStart.Enabled && f.F.cboSente.Enabled);
				Assert.NotEqual("0", f.F.txtNps1.Text);
				Assert.Contains("手目 評価値", f.F.tssInfo.Text);
			}
		}

		[Fact]
		public void ResignValueBySide() {
			using (Form f = new Form()) {
				f.F.cboResign0.SelectedIndex = f.F.cboResign1.SelectedIndex = 0;
				// With choice 0 on both sides, side 0 resigns at -1000 but not at 1000, and side 1
				// resigns at 1000 but not at 999. The second player's threshold is therefore
				// mirrored in sign. Choice 4 does not resign even at -99999.
				Assert.True((bool)f.Call("resigns", 0, -1000));
				Assert.False((bool)f.Call("resigns", 0, 1000));
				Assert.True((bool)f.Call("resigns", 1, 1000));
				Assert.False((bool)f.Call("resigns", 1, 999));
				f.F.cboResign0.SelectedIndex = 4;
				Assert.False((bool)f.Call("resigns", 0, -99999));
			}
		}

		[Fact]
		public void HintTimeNeedsTwoPositiveNumbers() {
			using (Form f = new Form()) {
				// The array is passed as the whole argument list, so Invoke writes the two out
				// values back into it; that is where 3 and 1 are read from afterwards.
				object[] args = { 0, 0 };
				f.F.tsbHintTime.Text = "3 x";
				Assert.False((bool)f.Call("hintTime", args));
				f.F.tsbHintTime.Text = "3 0";
				Assert.False((bool)f.Call("hintTime", args));
				f.F.tsbHintTime.Text = "3 1";
				Assert.True((bool)f.Call("hintTime", args));
				Assert.Equal(new object[] { 3, 1 }, args);
			}
		}

		[Fact]
		public void ContinuousGamesWriteResults() {
			File.Delete(Path.Combine(Application.StartupPath, "MyBonaCont.txt"));
			using (Form f = engineForm()) {
				f.F.cboResign0.SelectedIndex = f.F.cboResign1.SelectedIndex = 0;
				f.Get<frmOption>("FOption").nudContGame.Value = 2;
				f.Click("mnuContStart_Click", null);
				Assert.True(f.F.lblContStatus.Visible);
				wait(() => f.Get<int>("contGame") == 0);
				Assert.False(f.F.lblContStatus.Visible);
			}
			string[] text = lines("MyBonaCont.txt");
			// Two games give one line each, followed by one win-count line.
			Assert.Equal(3, text.Length);
			Assert.StartsWith("1,代役,代役,", text[0]);
			Assert.StartsWith("2,", text[1]);
			Assert.StartsWith("勝数,", text[2]);
		}

		[Fact]
		public void AnalysisWritesOneLinePerPly() {
			File.Delete(Path.Combine(Application.StartupPath, "MyBonaAnalysis.txt"));
			using (Form f = engineForm()) {
				f.Call("playMove", 7, 7, 7, 6, 17, 0);
				f.Call("playMove", 3, 3, 3, 4, 33, 0);
				f.Click("mnuAnalysis_Click", null);
				wait(() => f.Get<int>("analysisPly") < 0);
			}
			string[] text = lines("MyBonaAnalysis.txt");
			// Two moves were played, so plies 0 to 2 each get a line. The last ply has no
			// following move, so its move field is empty.
			Assert.Equal(3, text.Length);
			Assert.StartsWith("0,▲７六歩(77),", text[0]);
			Assert.StartsWith("2,,", text[2]);
		}
	}
}
