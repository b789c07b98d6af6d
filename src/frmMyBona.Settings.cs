/*
 * Keeps user settings and applies them. At load, MyBona.ini beside the executable is read as
 * key=value lines into a dictionary. From it come the engine list, every named input control of
 * the options form and of grpControl, and the window bounds; takeOptions then copies option values
 * into the fields other code reads. On closing, the same kind of dictionary is rebuilt from the
 * controls and written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		frmOption FOption;
		frmSearch FSearch;
		// 登録されたエンジン: 名前とパス
		List<string[]> engines = new List<string[]>();
		// オプションのうちほかのコードが読む値
		int iBookFile;
		string[] strBookFile = new string[2];
		int MaxHash = 1;
		int maxKifuDBmember = 10;

		static string settingsPath {
			get { return Path.Combine(Application.StartupPath, "MyBona.ini"); }
		}

		void frmMyBona_Load(object sender, EventArgs e) {
			FOption = new frmOption();
			FOption.initialize();
			if (Type.GetType("Mono.Runtime") != null) {
				alignNumbersLeft(this);
				alignNumbersLeft(FOption);
			}
			Dictionary<string, string> d = new Dictionary<string, string>();
			if (File.Exists(settingsPath)) {
				foreach (string line in File.ReadAllLines(settingsPath, Encoding.UTF8)) {
					int i = line.IndexOf('=');
					// Lines are split at the first =; lines without a key are skipped, and a
					// repeated key keeps its last value.
					if (i > 0) d[line.Substring(0, i)] = line.Substring(i + 1);
				}
			}
			// Engines are read as Engine0, Engine1 and so on up to the first missing number; each
			// entry is name|path split on |.
			for (int i = 0; d.ContainsKey("Engine" + i); i++) engines.Add(d["Engine" + i].Split('|'));
			loadControls(FOption, d);
			// Options are applied before grpControl is restored, so combo boxes that takeOptions
			// fills already have their items when saved indices are clamped to the item count.
			takeOptions();
			loadControls(grpControl, d);
			if (d.ContainsKey("Bounds")) {
				string[] b = d["Bounds"].Split(',');
				Bounds = new Rectangle(int.Parse(b[0]), int.Parse(b[1]), int.Parse(b[2]), int.Parse(b[3]));
			}
			cboTeai.SelectedIndex = 0;
			FSearch = new frmSearch();
			frmMyBona_Resize(sender, e);
		}

		void frmMyBona_FormClosing(object sender, FormClosingEventArgs e) {
			if (onBook) setBookMode(false, true);
			Dictionary<string, string> d = new Dictionary<string, string>();
			saveControls(FOption, d);
			saveControls(grpControl, d);
			for (int i = 0; i < engines.Count; i++) d["Engine" + i] = string.Join("|", engines[i]);
			// RestoreBounds is saved while minimized or maximized, so the next start gets the
			// normal-size rectangle.
			Rectangle r = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			d["Bounds"] = r.X + "," + r.Y + "," + r.Width + "," + r.Height;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in d) lines.Add(kv.Key + "=" + kv.Value);
			try {
				File.WriteAllLines(settingsPath, lines.ToArray(), Encoding.UTF8);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "設定の保存");
			}
		}

		// Mono の NumericUpDown は右寄せだと数字が表示されないので左寄せにする
		static void alignNumbersLeft(Control parent) {
			foreach (Control c in parent.Controls) {
				alignNumbersLeft(c);
				if (c is NumericUpDown) ((NumericUpDown)c).TextAlign = HorizontalAlignment.Left;
			}
		}

		// 名前のある入力コントロールの値を文字列で読み書きする(設定ファイルとキャンセル用)
		static void saveControls(Control parent, Dictionary<string, string> d) {
			foreach (Control c in parent.Controls) {
				// Recursing before the name test also reaches controls inside unnamed containers.
				saveControls(c, d);
				if (c.Name == string.Empty) continue;
				if (c is CheckBox) d[c.Name] = ((CheckBox)c).Checked.ToString();
				else if (c is RadioButton) d[c.Name] = ((RadioButton)c).Checked.ToString();
				else if (c is ComboBox) d[c.Name] = ((ComboBox)c).SelectedIndex.ToString();
				else if (c is NumericUpDown) d[c.Name] = ((NumericUpDown)c).Value.ToString();
				else if (c is TextBox || c is Label && c.Name.EndsWith("Font")) d[c.Name] = c.Text;
				else if (c.Name.StartsWith("btnColor")) d[c.Name] = c.BackColor.ToArgb().ToString();
			}
		}

		static void loadControls(Control parent, Dictionary<string, string> d) {
			foreach (Control c in parent.Controls) {
				loadControls(c, d);
				string v;
				if (c.Name == string.Empty || !d.TryGetValue(c.Name, out v)) continue;
				try {
					if (c is CheckBox) ((CheckBox)c).Checked = bool.Parse(v);
					else if (c is RadioButton) ((RadioButton)c).Checked = bool.Parse(v);
					else if (c is ComboBox) ((ComboBox)c).SelectedIndex = Math.Min(int.Parse(v), ((ComboBox)c).Items.Count - 1);
					else if (c is NumericUpDown) ((NumericUpDown)c).Value = decimal.Parse(v);
					else if (c is TextBox || c is Label && c.Name.EndsWith("Font")) c.Text = v;
					else if (c.Name.StartsWith("btnColor")) c.BackColor = Color.FromArgb(int.Parse(v));
				} catch (Exception) {
					// 範囲外の値は既定値のまま
				}
			}
		}

		// ツール > オプション: OK で全項目を反映、キャンセルは元に戻す
		void mnuOption_Click(object sender, EventArgs e) {
			Dictionary<string, string> before = new Dictionary<string, string>();
			saveControls(FOption, before);
			// The snapshot from before the dialog opened is written back on Cancel, so changes
			// made in it are lost.
			if (FOption.ShowDialog(this) == DialogResult.OK) takeOptions();
			else loadControls(FOption, before);
		}

		// オプションダイアログの値をプログラムに反映する
		void takeOptions() {
			int bookFile = FOption.rbnBookFile1.Checked ? 1 : 0;
			string[] bookFiles = { bookPath(FOption.txtBookFile0.Text), bookPath(FOption.txtBookFile1.Text) };
			// 定跡モード中に定跡ファイルが変わったら、前の定跡を閉じて(変更の保存を確かめ)新しい定跡を読む
			bool reread = onBook && (bookFile != iBookFile || bookFiles[bookFile] != strBookFile[iBookFile]);
			if (reread) setBookMode(false, true);
			iBookFile = bookFile;
			strBookFile = bookFiles;
			// cboMaxHash's text must parse as an integer.
			MaxHash = int.Parse(FOption.cboMaxHash.Text);
			maxKifuDBmember = (int)FOption.nudMaxKifuDBmember.Value;
			// An empty path or an unreadable file falls back to the panel's built-in image.
			imgKoma = loadImage(FOption.txtKomaPath.Text, pnlKoma.BackgroundImage);
			imgBan = loadImage(FOption.txtBanPath.Text, pnlBan.BackgroundImage);
			imgDai = loadImage(FOption.txtDaiPath.Text, pnlDai.BackgroundImage);
			imgBak = loadImage(FOption.txtBakPath.Text, pnlBak0.BackgroundImage);
			string[] font = FOption.lblTimerFont.Text.Split(',');
			float size;
			// The timer font is stored as name,size and is applied only when there are exactly two
			// parts and the size parses.
			if (font.Length == 2 && float.TryParse(font[1], out size)) lblTimerS.Font = lblTimerG.Font = new Font(font[0], size);
			setPlayers();
			// Rebuilding the list shows the existing moves in a newly chosen notation.
			if (listKifu.Items.Count > 0) setKifuList();
			rewriteTejun();
			if (reread) setBookMode(true, false);
			frmMyBona_Resize(this, EventArgs.Empty);
		}

		// 名前だけのときは exe と同じフォルダのファイル
		static string bookPath(string path) {
			// For example, "book.bin" becomes a path in the startup folder, while a path with a
			// folder is used as given.
			return path == Path.GetFileName(path) ? Path.Combine(Application.StartupPath, path) : path;
		}

		static Image loadImage(string path, Image builtin) {
			if (path == string.Empty) return builtin;
			try {
				return Image.FromFile(path);
			} catch (Exception ex) {
				MessageBox.Show(path + "\n" + ex.Message, "画像ファイル");
				return builtin;
			}
		}

		// ツール > エンジン管理: OK で一覧を置き換える
		void mnuEngine_Click(object sender, EventArgs e) {
			using (frmEngine dlg = new frmEngine(engines)) {
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				engines = dlg.getEngines();
				setPlayers();
			}
		}

		// 対局者の一覧: 人間(あなたの名前)と登録されたエンジン
		void setPlayers() {
			foreach (ComboBox cbo in new ComboBox[] { cboSente, cboGote }) {
				// Index 0 is always the human entry; a previously chosen engine is kept by name if
				// it is still registered, otherwise the selection falls back to 0.
				string name = cbo.SelectedIndex > 0 ? (string)cbo.SelectedItem : null;
				cbo.Items.Clear();
				cbo.Items.Add(FOption.txtYourName.Text);
				foreach (string[] engine in engines) cbo.Items.Add(engine[0]);
				int i = name == null ? -1 : cbo.Items.IndexOf(name);
				cbo.SelectedIndex = i > 0 ? i : 0;
			}
		}
	}
}
