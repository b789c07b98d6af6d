/*
 * Checks that options, the engine list and window bounds survive a restart, and that the engine
 * and option dialogs commit only on OK. Modal dialogs block the calling test, so whenShown queues
 * the dialog's actions on Application.Idle before the menu handler opens it. The ini file beside
 * the executable is written by the first form and read by a fresh frmMyBona, and it is deleted
 * afterwards so other tests start clean.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyBona.Tests {
	public class SettingsTests {
		static string ini = Path.Combine(Application.StartupPath, "MyBona.ini");

		/// <summary>
		/// Builds engine entries as {name, "/e/name.exe"}, matching the shape held in the form's
		/// engines field; for example, list("甲") gives {"甲", "/e/甲.exe"}.
		/// </summary>
		static List<string[]> list(params string[] names) {
			return new List<string[]>(Array.ConvertAll(names, n => new[] { n, "/e/" + n + ".exe" }));
		}

		// 次に開くダイアログ T が表示されたら act を実行する(act が DialogResult を決めて閉じる)
		static void whenShown<T>(Action<T> act) where T : System.Windows.Forms.Form {
			// idle starts as null so the lambda can refer to itself and unsubscribe before running
			// act, so act runs once, for the first visible T.
			EventHandler idle = null;
			idle = (s, e) => {
				foreach (System.Windows.Forms.Form d in Application.OpenForms) {
					if (d is T && d.Visible) {
						Application.Idle -= idle;
						act((T)d);
						return;
					}
				}
			};
			Application.Idle += idle;
		}

		[Fact]
		public void SettingsAndEnginesAreKeptAcrossRestart() {
			// Everything set on f must persist after f is disposed, because the assertions read it
			// back from a new frmMyBona instance built from the same ini file.
			using (Form f = new Form()) {
				f.Set("engines", list("甲", "乙"));
				frmOption o = f.Get<frmOption>("FOption");
				o.txtYourName.Text = "太郎";
				o.rbnKomaMove2.Checked = true;
				f.Call("takeOptions");
				f.F.cboGote.SelectedIndex = 2;
				f.F.nudDepth0.Value = 7;
				f.F.Bounds = new Rectangle(20, 30, 900, 700);
			}
			frmMyBona g = new frmMyBona();
			try {
				g.Show();
				List<string[]> engines = (List<string[]>)typeof(frmMyBona).GetField("engines", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(g);
				Assert.Equal(list("甲", "乙"), engines);
				// The player combo lists the user's name first and then the engines, so
				// SelectedIndex 2 set earlier on cboGote maps to "乙".
				Assert.Equal(new object[] { "太郎", "甲", "乙" }, g.cboSente.Items.Cast<object>());
				Assert.Equal("乙", g.cboGote.SelectedItem);
				frmOption o = (frmOption)typeof(frmMyBona).GetField("FOption", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(g);
				Assert.True(o.rbnKomaMove2.Checked);
				Assert.False(o.rbnKomaMove1.Checked);
				Assert.Equal(7, g.nudDepth0.Value);
				Assert.Equal(new Rectangle(20, 30, 900, 700), g.Bounds);
			} finally {
				// Close, Dispose and deleting the ini run even when an assertion fails, so a
				// failed run leaves no settings behind.
				g.Close();
				g.Dispose();
				File.Delete(ini);
			}
		}

		[Fact]
		public void EngineDialogEditsACopyAndKeepsTheChosenEngine() {
			using (Form f = new Form()) {
				// With 甲, 乙 and 丙, the combos list the user name at index 0, so Sente index 3 is 丙
				// and Gote index 1 is 甲.
				f.Set("engines", list("甲", "乙", "丙"));
				f.Call("setPlayers");
				f.F.cboSente.SelectedIndex = 3;
				f.F.cboGote.SelectedIndex = 1;
				// This first edit deletes 甲 but cancels, so the following assertion proves the
				// dialog worked on a copy of engines.
				whenShown<frmEngine>(d => {
					ListView lvw = (ListView)d.Controls["lvwEngine"];
					lvw.Items[0].Selected = true;
					((Button)d.Controls["btnDelete"]).PerformClick();
					d.DialogResult = DialogResult.Cancel;
				});
				f.Click("mnuEngine_Click", null);
				Assert.Equal(list("甲", "乙", "丙"), f.Get<List<string[]>>("engines"));
				// After 甲 is deleted, item 0 is 乙, which is renamed 乙2; the path remains
				// "/e/乙.exe", so only the name changes.
				whenShown<frmEngine>(d => {
					ListView lvw = (ListView)d.Controls["lvwEngine"];
					lvw.Items[0].Selected = true;
					((Button)d.Controls["btnDelete"]).PerformClick();
					lvw.Items[0].Selected = true;
					d.Controls["txtName"].Text = "乙2";
					d.DialogResult = DialogResult.OK;
				});
				f.Click("mnuEngine_Click", null);
				Assert.Equal(new[] { new[] { "乙2", "/e/乙.exe" }, new[] { "丙", "/e/丙.exe" } }, f.Get<List<string[]>>("engines"));
				// 丙 is still chosen although its index shifted, while Gote's deleted 甲 falls back
				// to index 0.
				Assert.Equal("丙", f.F.cboSente.SelectedItem);
				Assert.Equal(0, f.F.cboGote.SelectedIndex);
			}
		}

		[Fact]
		public void OptionDialogTakesOnOkAndRestoresOnCancel() {
			using (Form f = new Form()) {
				// The two moves give the list a header row plus two moves, so the format change
				// can be checked on items 1 and 2.
				f.Call("playMove", 7, 7, 7, 6, 17, 0);
				f.Call("playMove", 3, 3, 3, 4, 33, 0);
				frmOption o = f.Get<frmOption>("FOption");
				whenShown<frmOption>(d => {
					d.cboMoveStr.SelectedIndex = 0;
					d.txtYourName.Text = "花子";
					d.DialogResult = DialogResult.OK;
				});
				// On OK the move list is rebuilt in the format that cboMoveStr index 0 selects,
				// while the current move number and selection stay at 2.
				f.Click("mnuOption_Click", null);
				Assert.Equal("   2 -3334FU", f.F.listKifu.Items[2]);
				Assert.Equal(2, f.Get<int>("Tesu"));
				Assert.Equal(2, f.F.listKifu.SelectedIndex);
				Assert.Equal("花子", f.F.cboGote.Items[0]);
				whenShown<frmOption>(d => {
					d.cboMoveStr.SelectedIndex = 2;
					d.chkStrictTime.Checked = false;
					d.DialogResult = DialogResult.Cancel;
				});
				// Cancel must leave the same FOption instance o as before, with index 0 and strict
				// time still set, and must not rebuild the list.
				f.Click("mnuOption_Click", null);
				Assert.Equal(0, o.cboMoveStr.SelectedIndex);
				Assert.True(o.chkStrictTime.Checked);
				Assert.Equal("   1 +7776FU", f.F.listKifu.Items[1]);
			}
		}

		[Fact]
		public void ChangedBookFileInBookModeIsRead() {
			// Two zero-filled files of the same size, so the test checks only which file is read,
			// not what it contains.
			string a = Path.Combine(Application.StartupPath, "a.bin"), b = Path.Combine(Application.StartupPath, "b.bin");
			File.WriteAllBytes(a, new byte[0x4000 * 6]);
			File.WriteAllBytes(b, new byte[0x4000 * 6]);
			try {
				using (Form f = new Form()) {
					frmOption o = f.Get<frmOption>("FOption");
					o.txtBookFile0.Text = "a.bin";
					f.Call("takeOptions");
					// Enters book mode with a.bin, which is recorded as a full path under
					// StartupPath.
					f.Click("tsbBook_Click", null);
					Assert.Equal(a, f.Get<string[]>("strBookFileDone")[0]);
					o.txtBookFile0.Text = "b.bin";
					// Changing the book file while book mode is on must reload it at once, keep
					// onBook set and show the new name in the mode label.
					f.Call("takeOptions");
					Assert.True(f.Get<bool>("onBook"));
					Assert.Equal(b, f.Get<string[]>("strBookFileDone")[0]);
					Assert.Contains("(b.bin)", f.F.tssMode.Text);
				}
			} finally {
				File.Delete(a);
				File.Delete(b);
			}
		}
	}
}
