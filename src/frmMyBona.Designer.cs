using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		private void InitializeComponent ()
		{
			components = new Container ();
			ComponentResourceManager resources = new ComponentResourceManager (typeof (frmMyBona));
			saveFileDialog = new SaveFileDialog ();
			menuStrip = new MenuStrip ();
			mnuFile = new ToolStripMenuItem ();
			mnuOpen = new ToolStripMenuItem ();
			mnuSave = new ToolStripMenuItem ();
			mnuSaveBoard = new ToolStripMenuItem ();
			mnuSaveImage = new ToolStripMenuItem ();
			mnuSep1 = new ToolStripSeparator ();
			mnuExit = new ToolStripMenuItem ();
			mnuGame = new ToolStripMenuItem ();
			mnuStart = new ToolStripMenuItem ();
			toolStripSeparator3 = new ToolStripSeparator ();
			mnuHalt = new ToolStripMenuItem ();
			mnuResume = new ToolStripMenuItem ();
			toolStripSeparator6 = new ToolStripSeparator ();
			mnuContStart = new ToolStripMenuItem ();
			mnuAnalysis = new ToolStripMenuItem ();
			mnuEdit = new ToolStripMenuItem ();
			mnuPaste = new ToolStripMenuItem ();
			toolStripSeparator7 = new ToolStripSeparator ();
			mnuCopy1 = new ToolStripMenuItem ();
			mnuCopy1a = new ToolStripMenuItem ();
			mnuCopy1b = new ToolStripMenuItem ();
			mnuCopy1c = new ToolStripMenuItem ();
			mnuCopy1d = new ToolStripMenuItem ();
			mnuCopy2 = new ToolStripMenuItem ();
			mnuCopy2a = new ToolStripMenuItem ();
			mnuCopy2b = new ToolStripMenuItem ();
			mnuCopy2c = new ToolStripMenuItem ();
			mnuCopy2d = new ToolStripMenuItem ();
			mnuCopy3 = new ToolStripMenuItem ();
			mnuCopy4 = new ToolStripMenuItem ();
			toolStripSeparator13 = new ToolStripSeparator ();
			mnuEditStart = new ToolStripMenuItem ();
			mnuEditStart0 = new ToolStripMenuItem ();
			mnuEditStart1 = new ToolStripMenuItem ();
			mnuEditStart2 = new ToolStripMenuItem ();
			mnuEditStop = new ToolStripMenuItem ();
			mnuEditStop0 = new ToolStripMenuItem ();
			mnuEditStop1 = new ToolStripMenuItem ();
			mnuView = new ToolStripMenuItem ();
			mnuTejun = new ToolStripMenuItem ();
			mnuViewReverse = new ToolStripMenuItem ();
			toolStripSeparator5 = new ToolStripSeparator ();
			mnuViewControl = new ToolStripMenuItem ();
			mnuViewKifu = new ToolStripMenuItem ();
			mnuViewStatusStrip = new ToolStripMenuItem ();
			mnuTool = new ToolStripMenuItem ();
			mnuOption = new ToolStripMenuItem ();
			mnuEngine = new ToolStripMenuItem ();
			toolStripSeparator9 = new ToolStripSeparator ();
			mnuLog = new ToolStripMenuItem ();
			mnuContLog = new ToolStripMenuItem ();
			mnuAnalysisLog = new ToolStripMenuItem ();
			toolStripSeparator12 = new ToolStripSeparator ();
			mnuSearch = new ToolStripMenuItem ();
			mnuRating = new ToolStripMenuItem ();
			mnuHelp = new ToolStripMenuItem ();
			mnuUsage = new ToolStripMenuItem ();
			mnuVersion = new ToolStripMenuItem ();
			statusStrip = new StatusStrip ();
			tssMode = new ToolStripStatusLabel ();
			tssInfo = new ToolStripStatusLabel ();
			toolStrip = new ToolStrip ();
			tsbStart = new ToolStripButton ();
			toolStripSeparator4 = new ToolStripSeparator ();
			tsbHalt = new ToolStripButton ();
			tsbResume = new ToolStripButton ();
			toolStripSeparator10 = new ToolStripSeparator ();
			tsbHint = new ToolStripButton ();
			tsbHintTime = new ToolStripTextBox ();
			tsbMoveNow = new ToolStripButton ();
			toolStripSeparator2 = new ToolStripSeparator ();
			tsbFirst = new ToolStripButton ();
			tsbPrev = new ToolStripButton ();
			tsbNext = new ToolStripButton ();
			tsbLast = new ToolStripButton ();
			toolStripSeparator1 = new ToolStripSeparator ();
			tsbKifuDB = new ToolStripButton ();
			toolStripSeparator8 = new ToolStripSeparator ();
			tsbBook = new ToolStripButton ();
			pnlControl = new Panel ();
			tabPanel = new TabControl ();
			tabPanel1 = new TabPage ();
			picScore = new PictureBox ();
			lblTesu = new Label ();
			txtAve1 = new TextBox ();
			txtNps1 = new TextBox ();
			txtCpu1 = new TextBox ();
			txtHash1 = new TextBox ();
			txtScore1 = new TextBox ();
			txtAve0 = new TextBox ();
			txtNps0 = new TextBox ();
			txtCpu0 = new TextBox ();
			txtHash0 = new TextBox ();
			txtScore0 = new TextBox ();
			lblInfo0 = new Label ();
			lblInfo1 = new Label ();
			lblAve = new Label ();
			lblNps = new Label ();
			lblCpu = new Label ();
			lblHash = new Label ();
			lblScore = new Label ();
			tabPanel2 = new TabPage ();
			lblKifu10 = new Label ();
			txtKifu10 = new TextBox ();
			txtKifu9 = new TextBox ();
			txtKifu8 = new TextBox ();
			txtKifu7 = new TextBox ();
			txtKifu6 = new TextBox ();
			txtKifu5 = new TextBox ();
			txtKifu4 = new TextBox ();
			txtKifu3 = new TextBox ();
			txtKifu2 = new TextBox ();
			txtKifu1 = new TextBox ();
			lblKifu9 = new Label ();
			lblKifu8 = new Label ();
			lblKifu7 = new Label ();
			lblKifu6 = new Label ();
			lblKifu5 = new Label ();
			lblKifu4 = new Label ();
			lblKifu3 = new Label ();
			lblKifu2 = new Label ();
			lblKifu1 = new Label ();
			txtKifu0 = new TextBox ();
			lblKifu0 = new Label ();
			grpControl = new GroupBox ();
			nudThread1 = new NumericUpDown ();
			nudThread0 = new NumericUpDown ();
			lblThread = new Label ();
			nudDepth1 = new NumericUpDown ();
			nudDepth0 = new NumericUpDown ();
			nudNode1 = new NumericUpDown ();
			nudNode0 = new NumericUpDown ();
			cboTime1 = new ComboBox ();
			cboTime0 = new ComboBox ();
			lblDepth = new Label ();
			lblNode = new Label ();
			lblTime = new Label ();
			cboTeai = new ComboBox ();
			btnStart = new Button ();
			lblControl1 = new Label ();
			lblControl0 = new Label ();
			cboGote = new ComboBox ();
			cboSente = new ComboBox ();
			cboBook1 = new ComboBox ();
			cboBook0 = new ComboBox ();
			cboResign1 = new ComboBox ();
			cboResign0 = new ComboBox ();
			nudTimeB1 = new NumericUpDown ();
			nudTimeB0 = new NumericUpDown ();
			nudTimeA1 = new NumericUpDown ();
			nudTimeA0 = new NumericUpDown ();
			chkPonder1 = new CheckBox ();
			chkPonder0 = new CheckBox ();
			lblPonder = new Label ();
			lblBook = new Label ();
			lblTimeA = new Label ();
			lblTimeB = new Label ();
			lblResign = new Label ();
			openFileDialog = new OpenFileDialog ();
			// Components created with the container are disposed with the form. That covers the
			// tooltip, timer, image list and context menu, which are not in Controls.
			toolTip = new ToolTip (components);
			listKifu = new ListBox ();
			Timer = new System.Windows.Forms.Timer (components);
			imageList = new ImageList (components);
			lblContStatus = new Label ();
			pnlBan0 = new Panel ();
			pnlKoma = new Panel ();
			pnlBan = new Panel ();
			pnlDai0 = new Panel ();
			lblTimerG = new Label ();
			pnlDai = new Panel ();
			picImage = new PictureBox ();
			picDraw = new PictureBox ();
			pnlBak0 = new Panel ();
			lblTimerS = new Label ();
			contextMenuStrip = new ContextMenuStrip (components);
			mnuEditJoseki = new ToolStripMenuItem ();
			mnuDelJoseki = new ToolStripMenuItem ();
			// Layout is suspended on each container before children are added and sized, then
			// resumed at the end. That way the whole tree lays out once. Any new container needs a
			// matching SuspendLayout here and a ResumeLayout below.
			menuStrip.SuspendLayout ();
			statusStrip.SuspendLayout ();
			toolStrip.SuspendLayout ();
			pnlControl.SuspendLayout ();
			tabPanel.SuspendLayout ();
			tabPanel1.SuspendLayout ();
			((ISupportInitialize)picScore).BeginInit ();
			tabPanel2.SuspendLayout ();
			grpControl.SuspendLayout ();
			((ISupportInitialize)nudThread1).BeginInit ();
			((ISupportInitialize)nudThread0).BeginInit ();
			((ISupportInitialize)nudDepth1).BeginInit ();
			((ISupportInitialize)nudDepth0).BeginInit ();
			((ISupportInitialize)nudNode1).BeginInit ();
			((ISupportInitialize)nudNode0).BeginInit ();
			((ISupportInitialize)nudTimeB1).BeginInit ();
			((ISupportInitialize)nudTimeB0).BeginInit ();
			((ISupportInitialize)nudTimeA1).BeginInit ();
			((ISupportInitialize)nudTimeA0).BeginInit ();
			((ISupportInitialize)picImage).BeginInit ();
			((ISupportInitialize)picDraw).BeginInit ();
			contextMenuStrip.SuspendLayout ();
			this.SuspendLayout ();
			//
			// menuStrip
			//
			menuStrip.ImageScalingSize = new Size (20, 20);
			menuStrip.Items.AddRange (new ToolStripItem[] { mnuFile, mnuGame, mnuEdit, mnuView, mnuTool, mnuHelp });
			menuStrip.Location = new Point (0, 0);
			menuStrip.Name = "menuStrip";
			menuStrip.Padding = new Padding (8, 2, 0, 2);
			menuStrip.Size = new Size (1315, 28);
			menuStrip.TabIndex = 1;
			//
			// mnuFile
			//
			mnuFile.DropDownItems.AddRange (new ToolStripItem[] { mnuOpen, mnuSave, mnuSaveBoard, mnuSaveImage, mnuSep1, mnuExit });
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new Size (79, 24);
			mnuFile.Text = "ファイル(&F)";
			// Each GetObject key must match a name in the form's resource file. A renamed control
			// whose key is not renamed returns null, which the cast lets through, so the item
			// shows no image.
			mnuOpen.Image = (Image)resources.GetObject ("mnuOpen.Image");
			// The transparent key colour depends on how each bitmap was drawn. Black, white or
			// magenta pixels of that exact colour are not painted, so changing the colour or the
			// bitmap can show a box around the icon.
			mnuOpen.ImageTransparentColor = Color.Black;
			mnuOpen.Name = "mnuOpen";
			mnuOpen.Size = new Size (217, 26);
			mnuOpen.Text = "棋譜・局面を開く(&O)...";
			mnuOpen.Click += new EventHandler (mnuOpen_Click);
			mnuSave.Image = (Image)resources.GetObject ("mnuSave.Image");
			mnuSave.ImageTransparentColor = Color.Black;
			mnuSave.Name = "mnuSave";
			mnuSave.Size = new Size (217, 26);
			mnuSave.Text = "棋譜を保存(&S)...";
			mnuSave.Click += new EventHandler (mnuSave_Click);
			mnuSaveBoard.Name = "mnuSaveBoard";
			mnuSaveBoard.Size = new Size (217, 26);
			mnuSaveBoard.Text = "局面を保存(&K)...";
			mnuSaveBoard.Click += new EventHandler (mnuSaveBoard_Click);
			mnuSaveImage.Image = (Image)resources.GetObject ("mnuSaveImage.Image");
			mnuSaveImage.ImageTransparentColor = Color.Magenta;
			mnuSaveImage.Name = "mnuSaveImage";
			mnuSaveImage.Size = new Size (217, 26);
			mnuSaveImage.Text = "局面画像を保存(&B)...";
			mnuSaveImage.Click += new EventHandler (mnuSaveImage_Click);
			mnuSep1.Name = "mnuSep1";
			mnuSep1.Size = new Size (214, 6);
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new Size (217, 26);
			mnuExit.Text = "終了(&X)";
			mnuExit.Click += new EventHandler (mnuExit_Click);
			//
			// mnuGame
			//
			mnuGame.DropDownItems.AddRange (new ToolStripItem[] { mnuStart, toolStripSeparator3, mnuHalt, mnuResume, toolStripSeparator6, mnuContStart, mnuAnalysis });
			mnuGame.Name = "mnuGame";
			mnuGame.Size = new Size (69, 24);
			mnuGame.Text = "対局(&P)";
			mnuStart.Image = (Image)resources.GetObject ("mnuStart.Image");
			mnuStart.ImageTransparentColor = Color.White;
			mnuStart.Name = "mnuStart";
			mnuStart.Size = new Size (171, 26);
			mnuStart.Text = "新規(&S)";
			mnuStart.Click += new EventHandler (cmdStart);
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size (168, 6);
			// Halt begins disabled, like tsbHalt, because no game is running at startup.
			mnuHalt.Enabled = false;
			mnuHalt.Image = (Image)resources.GetObject ("mnuHalt.Image");
			mnuHalt.ImageTransparentColor = Color.Magenta;
			mnuHalt.Name = "mnuHalt";
			mnuHalt.Size = new Size (171, 26);
			mnuHalt.Text = "中断/投了(&H)";
			mnuHalt.Click += new EventHandler (cmdHalt);
			mnuResume.Name = "mnuResume";
			mnuResume.Size = new Size (171, 26);
			mnuResume.Text = "再開(&R)";
			// Resume reuses cmdStart, the same handler as New, on both the menu and the toolbar.
			// cmdStart has to tell the two apart from the sender.
			mnuResume.Click += new EventHandler (cmdStart);
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new Size (168, 6);
			mnuContStart.Name = "mnuContStart";
			mnuContStart.Size = new Size (171, 26);
			mnuContStart.Text = "連続対局(&C)";
			mnuContStart.Click += new EventHandler (mnuContStart_Click);
			mnuAnalysis.Image = (Image)resources.GetObject ("mnuAnalysis.Image");
			mnuAnalysis.ImageTransparentColor = Color.Magenta;
			mnuAnalysis.Name = "mnuAnalysis";
			mnuAnalysis.Size = new Size (171, 26);
			mnuAnalysis.Text = "棋譜解析(&K)";
			mnuAnalysis.Click += new EventHandler (mnuAnalysis_Click);
			//
			// mnuEdit
			//
			mnuEdit.DropDownItems.AddRange (new ToolStripItem[] { mnuPaste, toolStripSeparator7, mnuCopy1, mnuCopy2, mnuCopy3, mnuCopy4, toolStripSeparator13, mnuEditStart, mnuEditStop });
			mnuEdit.Name = "mnuEdit";
			mnuEdit.Size = new Size (69, 24);
			mnuEdit.Text = "編集(&E)";
			mnuPaste.Image = (Image)resources.GetObject ("mnuPaste.Image");
			mnuPaste.ImageTransparentColor = Color.Magenta;
			mnuPaste.Name = "mnuPaste";
			// Ctrl+V is bound to paste, which reads a record or position. Ctrl+R flips the board
			// and Ctrl+K opens search.
			mnuPaste.ShortcutKeys = Keys.Control | Keys.V;
			mnuPaste.Size = new Size (271, 26);
			mnuPaste.Text = "棋譜/局面貼り付け(&P)";
			mnuPaste.Click += new EventHandler (mnuPaste_Click);
			toolStripSeparator7.Name = "toolStripSeparator7";
			toolStripSeparator7.Size = new Size (268, 6);
			mnuCopy1.DropDownItems.AddRange (new ToolStripItem[] { mnuCopy1a, mnuCopy1b, mnuCopy1c, mnuCopy1d });
			mnuCopy1.Image = (Image)resources.GetObject ("mnuCopy1.Image");
			mnuCopy1.ImageTransparentColor = Color.Magenta;
			mnuCopy1.Name = "mnuCopy1";
			mnuCopy1.Size = new Size (271, 26);
			mnuCopy1.Text = "棋譜コピー(&C)";
			mnuCopy1a.Name = "mnuCopy1a";
			mnuCopy1a.Size = new Size (181, 26);
			mnuCopy1a.Text = "CSA形式(&C)";
			// All four record-copy entries share one handler, which must tell the formats apart
			// from the sender: CSA, KIF, KI2, USI. Adding a format means adding it to that handler
			// as well.
			mnuCopy1a.Click += new EventHandler (mnuCopyKifu);
			mnuCopy1b.Name = "mnuCopy1b";
			mnuCopy1b.Size = new Size (181, 26);
			mnuCopy1b.Text = "KIF形式(&K)";
			mnuCopy1b.Click += new EventHandler (mnuCopyKifu);
			mnuCopy1c.Name = "mnuCopy1c";
			mnuCopy1c.Size = new Size (181, 26);
			mnuCopy1c.Text = "KI2形式(&I)";
			mnuCopy1c.Click += new EventHandler (mnuCopyKifu);
			mnuCopy1d.Name = "mnuCopy1d";
			mnuCopy1d.Size = new Size (181, 26);
			mnuCopy1d.Text = "USI形式(&U)";
			mnuCopy1d.Click += new EventHandler (mnuCopyKifu);
			mnuCopy2.DropDownItems.AddRange (new ToolStripItem[] { mnuCopy2a, mnuCopy2b, mnuCopy2c, mnuCopy2d });
			mnuCopy2.Name = "mnuCopy2";
			mnuCopy2.Size = new Size (271, 26);
			mnuCopy2.Text = "局面コピー(&B)";
			mnuCopy2a.Name = "mnuCopy2a";
			mnuCopy2a.Size = new Size (180, 26);
			mnuCopy2a.Text = "CSA形式(&C)";
			// The four position-copy entries likewise share mnuCopyBoard and are told apart by
			// sender.
			mnuCopy2a.Click += new EventHandler (mnuCopyBoard);
			mnuCopy2b.Name = "mnuCopy2b";
			mnuCopy2b.Size = new Size (180, 26);
			mnuCopy2b.Text = "KIF/KI2形式(&K)";
			mnuCopy2b.Click += new EventHandler (mnuCopyBoard);
			mnuCopy2c.Name = "mnuCopy2c";
			mnuCopy2c.Size = new Size (180, 26);
			mnuCopy2c.Text = "罫線付(&T)";
			mnuCopy2c.Click += new EventHandler (mnuCopyBoard);
			mnuCopy2d.Name = "mnuCopy2d";
			mnuCopy2d.Size = new Size (180, 26);
			mnuCopy2d.Text = "USI形式(&U)";
			mnuCopy2d.Click += new EventHandler (mnuCopyBoard);
			mnuCopy3.Name = "mnuCopy3";
			mnuCopy3.Size = new Size (271, 26);
			mnuCopy3.Text = "読み手順コピー(&T)";
			mnuCopy3.Click += new EventHandler (mnuCopy3_Click);
			mnuCopy4.Name = "mnuCopy4";
			mnuCopy4.Size = new Size (271, 26);
			mnuCopy4.Text = "棋譜DBコピー(&K)";
			mnuCopy4.Click += new EventHandler (mnuCopy4_Click);
			toolStripSeparator13.Name = "toolStripSeparator13";
			toolStripSeparator13.Size = new Size (268, 6);
			mnuEditStart.DropDownItems.AddRange (new ToolStripItem[] { mnuEditStart0, mnuEditStart1, mnuEditStart2 });
			mnuEditStart.Name = "mnuEditStart";
			mnuEditStart.Size = new Size (271, 26);
			mnuEditStart.Text = "盤面編集開始(&S)";
			mnuEditStart0.Name = "mnuEditStart0";
			mnuEditStart0.Size = new Size (159, 26);
			mnuEditStart0.Text = "開始局面(&I)";
			// Three edit-start entries and two edit-stop entries all go to cmdEdit. The handler
			// has to identify the clicked item from the sender.
			mnuEditStart0.Click += new EventHandler (cmdEdit);
			mnuEditStart1.Name = "mnuEditStart1";
			mnuEditStart1.Size = new Size (159, 26);
			mnuEditStart1.Text = "現局面(&C)";
			mnuEditStart1.Click += new EventHandler (cmdEdit);
			mnuEditStart2.Name = "mnuEditStart2";
			mnuEditStart2.Size = new Size (159, 26);
			mnuEditStart2.Text = "詰め将棋(&T)";
			mnuEditStart2.Click += new EventHandler (cmdEdit);
			mnuEditStop.DropDownItems.AddRange (new ToolStripItem[] { mnuEditStop0, mnuEditStop1 });
			// Editing cannot be stopped before it starts, so the stop submenu begins disabled.
			// Something must enable it when editing begins.
			mnuEditStop.Enabled = false;
			mnuEditStop.Name = "mnuEditStop";
			mnuEditStop.Size = new Size (271, 26);
			mnuEditStop.Text = "盤面編集終了(&E)";
			mnuEditStop0.Name = "mnuEditStop0";
			mnuEditStop0.Size = new Size (149, 26);
			mnuEditStop0.Text = "先手番(&S)";
			mnuEditStop0.Click += new EventHandler (cmdEdit);
			mnuEditStop1.Name = "mnuEditStop1";
			mnuEditStop1.Size = new Size (149, 26);
			mnuEditStop1.Text = "後手番(&G)";
			mnuEditStop1.Click += new EventHandler (cmdEdit);
			//
			// mnuView
			//
			mnuView.DropDownItems.AddRange (new ToolStripItem[] { mnuTejun, mnuViewReverse, toolStripSeparator5, mnuViewControl, mnuViewKifu, mnuViewStatusStrip });
			mnuView.Name = "mnuView";
			mnuView.Size = new Size (70, 24);
			mnuView.Text = "表示(&V)";
			mnuTejun.Image = (Image)resources.GetObject ("mnuTejun.Image");
			mnuTejun.ImageTransparentColor = Color.Magenta;
			mnuTejun.Name = "mnuTejun";
			mnuTejun.Size = new Size (214, 26);
			mnuTejun.Text = "読み手順ウィンドウ(&Y)";
			mnuTejun.Click += new EventHandler (mnuTejun_Click);
			mnuViewReverse.Name = "mnuViewReverse";
			mnuViewReverse.ShortcutKeys = Keys.Control | Keys.R;
			mnuViewReverse.Size = new Size (214, 26);
			mnuViewReverse.Text = "上下反転(&R)";
			mnuViewReverse.Click += new EventHandler (mnuViewReverse_Click);
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size (211, 6);
			// These three view items start checked because the panel, the kifu list and the status
			// bar all start visible. A click handler that toggles visibility must keep the check
			// state in step with it.
			mnuViewControl.Checked = true;
			mnuViewControl.CheckState = CheckState.Checked;
			mnuViewControl.Name = "mnuViewControl";
			mnuViewControl.Size = new Size (214, 26);
			mnuViewControl.Text = "パネル(&P)";
			mnuViewControl.Click += new EventHandler (mnuViewControl_Click);
			mnuViewKifu.Checked = true;
			mnuViewKifu.CheckState = CheckState.Checked;
			mnuViewKifu.Name = "mnuViewKifu";
			mnuViewKifu.Size = new Size (214, 26);
			mnuViewKifu.Text = "棋譜(&K)";
			mnuViewKifu.Click += new EventHandler (mnuViewKifu_Click);
			mnuViewStatusStrip.Checked = true;
			mnuViewStatusStrip.CheckState = CheckState.Checked;
			mnuViewStatusStrip.Name = "mnuViewStatusStrip";
			mnuViewStatusStrip.Size = new Size (214, 26);
			mnuViewStatusStrip.Text = "ステータスバー(&S)";
			mnuViewStatusStrip.Click += new EventHandler (mnuViewStatusStrip_Click);
			//
			// mnuTool
			//
			mnuTool.DropDownItems.AddRange (new ToolStripItem[] { mnuOption, mnuEngine, toolStripSeparator9, mnuLog, mnuContLog, mnuAnalysisLog, toolStripSeparator12, mnuSearch, mnuRating });
			mnuTool.Name = "mnuTool";
			mnuTool.Size = new Size (72, 24);
			mnuTool.Text = "ツール(&T)";
			mnuOption.Image = (Image)resources.GetObject ("mnuOption.Image");
			mnuOption.ImageTransparentColor = Color.Magenta;
			mnuOption.Name = "mnuOption";
			mnuOption.Size = new Size (238, 26);
			mnuOption.Text = "オプション(&O)...";
			mnuOption.Click += new EventHandler (mnuOption_Click);
			mnuEngine.Name = "mnuEngine";
			mnuEngine.Size = new Size (238, 26);
			mnuEngine.Text = "エンジン管理(&E)...";
			mnuEngine.Click += new EventHandler (mnuEngine_Click);
			toolStripSeparator9.Name = "toolStripSeparator9";
			toolStripSeparator9.Size = new Size (235, 6);
			mnuLog.Name = "mnuLog";
			mnuLog.Size = new Size (238, 26);
			mnuLog.Text = "ログを開く(&L)...";
			// The three log-opening entries share cmdReadText, which picks the file from the
			// sender.
			mnuLog.Click += new EventHandler (cmdReadText);
			mnuContLog.Name = "mnuContLog";
			mnuContLog.Size = new Size (238, 26);
			mnuContLog.Text = "連続対局結果を開く(&C)...";
			mnuContLog.Click += new EventHandler (cmdReadText);
			mnuAnalysisLog.Name = "mnuAnalysisLog";
			mnuAnalysisLog.Size = new Size (238, 26);
			mnuAnalysisLog.Text = "棋譜解析結果を開く(&A)...";
			mnuAnalysisLog.Click += new EventHandler (cmdReadText);
			toolStripSeparator12.Name = "toolStripSeparator12";
			toolStripSeparator12.Size = new Size (235, 6);
			mnuSearch.Image = (Image)resources.GetObject ("mnuSearch.Image");
			mnuSearch.ImageTransparentColor = Color.Magenta;
			mnuSearch.Name = "mnuSearch";
			mnuSearch.ShortcutKeys = Keys.Control | Keys.K;
			mnuSearch.Size = new Size (238, 26);
			mnuSearch.Text = "棋譜検索(&K)...";
			mnuSearch.Click += new EventHandler (mnuSearch_Click);
			mnuRating.Image = (Image)resources.GetObject ("mnuRating.Image");
			mnuRating.ImageTransparentColor = Color.Magenta;
			mnuRating.Name = "mnuRating";
			mnuRating.Size = new Size (238, 26);
			mnuRating.Text = "レーティング(&R)...";
			mnuRating.Click += new EventHandler (mnuRating_Click);
			//
			// mnuHelp
			//
			mnuHelp.DropDownItems.AddRange (new ToolStripItem[] { mnuUsage, mnuVersion });
			mnuHelp.Name = "mnuHelp";
			mnuHelp.Size = new Size (77, 24);
			mnuHelp.Text = "ヘルプ(&H)";
			mnuUsage.Image = (Image)resources.GetObject ("mnuUsage.Image");
			mnuUsage.ImageTransparentColor = Color.Magenta;
			mnuUsage.Name = "mnuUsage";
			mnuUsage.Size = new Size (158, 26);
			mnuUsage.Text = "使い方(&M)...";
			mnuUsage.Click += new EventHandler (mnuUsage_Click);
			mnuVersion.Name = "mnuVersion";
			mnuVersion.Size = new Size (158, 26);
			mnuVersion.Text = "バージョン(&V)";
			mnuVersion.Click += new EventHandler (mnuVersion_Click);
			//
			// statusStrip
			//
			statusStrip.BackColor = SystemColors.Control;
			statusStrip.ImageScalingSize = new Size (20, 20);
			// tssInfo has Spring on, so it takes all width left after tssMode. Its design size of
			// 1210 is only a starting value.
			statusStrip.Items.AddRange (new ToolStripItem[] { tssMode, tssInfo });
			statusStrip.Location = new Point (0, 663);
			statusStrip.Name = "statusStrip";
			statusStrip.Padding = new Padding (1, 0, 19, 0);
			statusStrip.Size = new Size (1315, 25);
			statusStrip.TabIndex = 6;
			tssMode.BackColor = Color.LightGreen;
			tssMode.Name = "tssMode";
			tssMode.Size = new Size (85, 20);
			tssMode.Text = "開始できます";
			tssInfo.BackColor = Color.White;
			tssInfo.Name = "tssInfo";
			tssInfo.Size = new Size (1210, 20);
			// With Spring, the info text stretches as the form resizes.
			tssInfo.Spring = true;
			tssInfo.TextAlign = ContentAlignment.MiddleLeft;
			//
			// toolStrip
			//
			toolStrip.Dock = DockStyle.None;
			toolStrip.ImageScalingSize = new Size (20, 20);
			toolStrip.Items.AddRange (new ToolStripItem[] { tsbStart, toolStripSeparator4, tsbHalt, tsbResume, toolStripSeparator10, tsbHint, tsbHintTime, tsbMoveNow, toolStripSeparator2, tsbFirst, tsbPrev, tsbNext, tsbLast, toolStripSeparator1, tsbKifuDB, toolStripSeparator8, tsbBook });
			toolStrip.Location = new Point (0, 30);
			toolStrip.Name = "toolStrip";
			toolStrip.Size = new Size (518, 27);
			toolStrip.TabIndex = 2;
			tsbStart.Image = (Image)resources.GetObject ("tsbStart.Image");
			tsbStart.ImageTransparentColor = Color.White;
			tsbStart.Name = "tsbStart";
			tsbStart.Size = new Size (63, 24);
			tsbStart.Text = "新規";
			tsbStart.ToolTipText = "新規に対局を開始します";
			tsbStart.Click += new EventHandler (cmdStart);
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size (6, 27);
			tsbHalt.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsbHalt.Enabled = false;
			tsbHalt.ImageTransparentColor = Color.Magenta;
			tsbHalt.Name = "tsbHalt";
			tsbHalt.Size = new Size (43, 24);
			tsbHalt.Text = "中断";
			tsbHalt.ToolTipText = "中断または投了します";
			tsbHalt.Click += new EventHandler (cmdHalt);
			tsbResume.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsbResume.ImageTransparentColor = Color.Magenta;
			tsbResume.Name = "tsbResume";
			tsbResume.Size = new Size (43, 24);
			tsbResume.Text = "再開";
			tsbResume.ToolTipText = "現局面から再開します";
			tsbResume.Click += new EventHandler (cmdStart);
			toolStripSeparator10.Name = "toolStripSeparator10";
			toolStripSeparator10.Size = new Size (6, 27);
			tsbHint.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsbHint.ForeColor = SystemColors.ControlText;
			tsbHint.ImageTransparentColor = Color.Magenta;
			tsbHint.Name = "tsbHint";
			tsbHint.Size = new Size (44, 24);
			tsbHint.Text = "ヒント";
			tsbHint.ToolTipText = "現在の局面に対するBonanzaの思考結果をステータスバーに表示します";
			tsbHint.Click += new EventHandler (tsbHint_Click);
			tsbHintTime.MaxLength = 10;
			tsbHintTime.Name = "tsbHintTime";
			tsbHintTime.Size = new Size (55, 27);
			// The text holds two numbers separated by a space, thinking seconds then thread count,
			// as the tooltip says. The hint handler parses this text, so the format matters.
			tsbHintTime.Text = "3 1";
			tsbHintTime.ToolTipText = "ヒントの思考時間[秒]とスレッド数";
			tsbMoveNow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbMoveNow.Image = (Image)resources.GetObject ("tsbMoveNow.Image");
			tsbMoveNow.ImageTransparentColor = Color.White;
			tsbMoveNow.Name = "tsbMoveNow";
			tsbMoveNow.Size = new Size (24, 24);
			tsbMoveNow.ToolTipText = "Bonanzaの思考を停止して思考結果を出力させます\r\n(Move Now)";
			tsbMoveNow.Click += new EventHandler (tsbMoveNow_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size (6, 27);
			tsbFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbFirst.Enabled = false;
			tsbFirst.Image = (Image)resources.GetObject ("tsbFirst.Image");
			tsbFirst.ImageTransparentColor = Color.White;
			tsbFirst.Name = "tsbFirst";
			tsbFirst.Size = new Size (24, 24);
			tsbFirst.ToolTipText = "最初";
			// First, previous, next and last all go to proceed and are told apart by sender. All
			// four start disabled until a record has moves to step through.
			tsbFirst.Click += new EventHandler (proceed);
			tsbPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbPrev.Enabled = false;
			tsbPrev.Image = (Image)resources.GetObject ("tsbPrev.Image");
			tsbPrev.ImageTransparentColor = Color.White;
			tsbPrev.Name = "tsbPrev";
			tsbPrev.Size = new Size (24, 24);
			tsbPrev.ToolTipText = "一手戻る";
			tsbPrev.Click += new EventHandler (proceed);
			tsbNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbNext.Enabled = false;
			tsbNext.Image = (Image)resources.GetObject ("tsbNext.Image");
			tsbNext.ImageTransparentColor = Color.White;
			tsbNext.Name = "tsbNext";
			tsbNext.Size = new Size (24, 24);
			tsbNext.ToolTipText = "一手進む";
			tsbNext.Click += new EventHandler (proceed);
			tsbLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbLast.Enabled = false;
			tsbLast.Image = (Image)resources.GetObject ("tsbLast.Image");
			tsbLast.ImageTransparentColor = Color.White;
			tsbLast.Name = "tsbLast";
			tsbLast.Size = new Size (24, 24);
			tsbLast.ToolTipText = "最後";
			tsbLast.Click += new EventHandler (proceed);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size (6, 27);
			// The white back colour marks the kifu DB toggle. The click handler is what shows its
			// on and off state.
			tsbKifuDB.BackColor = Color.White;
			tsbKifuDB.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsbKifuDB.Name = "tsbKifuDB";
			tsbKifuDB.Size = new Size (63, 24);
			tsbKifuDB.Text = "棋譜DB";
			tsbKifuDB.ToolTipText = "棋譜データベースON/OFF";
			tsbKifuDB.Click += new EventHandler (tsbKifuDB_Click);
			toolStripSeparator8.Name = "toolStripSeparator8";
			toolStripSeparator8.Size = new Size (6, 27);
			tsbBook.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsbBook.Name = "tsbBook";
			tsbBook.Size = new Size (43, 24);
			tsbBook.Text = "定跡";
			tsbBook.ToolTipText = "定跡ON/OFF";
			tsbBook.Click += new EventHandler (tsbBook_Click);
			//
			// pnlControl
			//
			pnlControl.BackColor = SystemColors.Control;
			pnlControl.Controls.Add (tabPanel);
			pnlControl.Controls.Add (grpControl);
			// The control panel is fixed at x = 983 and is not anchored. Any move on resize has to
			// come from frmMyBona_Resize.
			pnlControl.Location = new Point (983, 38);
			pnlControl.Margin = new Padding (4);
			pnlControl.Name = "pnlControl";
			pnlControl.Size = new Size (327, 650);
			pnlControl.TabIndex = 1;
			//
			// tabPanel
			//
			tabPanel.Controls.Add (tabPanel1);
			tabPanel.Controls.Add (tabPanel2);
			// The tab area starts at y = 324, just below the settings group, which spans 5 to 317.
			tabPanel.Location = new Point (12, 324);
			tabPanel.Margin = new Padding (4);
			tabPanel.Name = "tabPanel";
			tabPanel.SelectedIndex = 0;
			tabPanel.Size = new Size (303, 325);
			tabPanel.TabIndex = 1;
			//
			// tabPanel1
			//
			tabPanel1.Controls.Add (picScore);
			tabPanel1.Controls.Add (lblTesu);
			tabPanel1.Controls.Add (txtAve1);
			tabPanel1.Controls.Add (txtNps1);
			tabPanel1.Controls.Add (txtCpu1);
			tabPanel1.Controls.Add (txtHash1);
			tabPanel1.Controls.Add (txtScore1);
			tabPanel1.Controls.Add (txtAve0);
			tabPanel1.Controls.Add (txtNps0);
			tabPanel1.Controls.Add (txtCpu0);
			tabPanel1.Controls.Add (txtHash0);
			tabPanel1.Controls.Add (txtScore0);
			tabPanel1.Controls.Add (lblInfo0);
			tabPanel1.Controls.Add (lblInfo1);
			tabPanel1.Controls.Add (lblAve);
			tabPanel1.Controls.Add (lblNps);
			tabPanel1.Controls.Add (lblCpu);
			tabPanel1.Controls.Add (lblHash);
			tabPanel1.Controls.Add (lblScore);
			tabPanel1.Location = new Point (4, 25);
			tabPanel1.Margin = new Padding (4);
			tabPanel1.Name = "tabPanel1";
			tabPanel1.Padding = new Padding (4);
			tabPanel1.Size = new Size (295, 296);
			tabPanel1.TabIndex = 0;
			tabPanel1.Text = "統計";
			tabPanel1.UseVisualStyleBackColor = true;
			picScore.BackColor = Color.White;
			picScore.BorderStyle = BorderStyle.FixedSingle;
			// The score graph is painted by picScore_Paint. It has no image of its own, so
			// anything that changes the scores must invalidate it.
			picScore.Location = new Point (12, 170);
			picScore.Margin = new Padding (4);
			picScore.Name = "picScore";
			picScore.Size = new Size (266, 120);
			picScore.TabIndex = 21;
			picScore.TabStop = false;
			picScore.Paint += new PaintEventHandler (picScore_Paint);
			lblTesu.AutoSize = true;
			lblTesu.Location = new Point (13, 10);
			lblTesu.Margin = new Padding (4, 0, 4, 0);
			lblTesu.Name = "lblTesu";
			lblTesu.Size = new Size (63, 15);
			lblTesu.TabIndex = 0;
			lblTesu.Text = "手数 = 0";
			txtAve1.Location = new Point (197, 111);
			txtAve1.Margin = new Padding (4);
			txtAve1.Name = "txtAve1";
			txtAve1.ReadOnly = true;
			txtAve1.Size = new Size (57, 22);
			txtAve1.TabIndex = 17;
			txtAve1.TabStop = false;
			txtAve1.Text = "0";
			txtAve1.TextAlign = HorizontalAlignment.Right;
			txtNps1.Location = new Point (197, 84);
			txtNps1.Margin = new Padding (4);
			txtNps1.Name = "txtNps1";
			txtNps1.ReadOnly = true;
			txtNps1.Size = new Size (57, 22);
			txtNps1.TabIndex = 14;
			txtNps1.TabStop = false;
			txtNps1.Text = "0";
			txtNps1.TextAlign = HorizontalAlignment.Right;
			txtCpu1.Location = new Point (197, 56);
			txtCpu1.Margin = new Padding (4);
			txtCpu1.Name = "txtCpu1";
			txtCpu1.ReadOnly = true;
			txtCpu1.Size = new Size (57, 22);
			txtCpu1.TabIndex = 11;
			txtCpu1.TabStop = false;
			txtCpu1.Text = "0";
			txtCpu1.TextAlign = HorizontalAlignment.Right;
			txtHash1.Location = new Point (197, 29);
			txtHash1.Margin = new Padding (4);
			txtHash1.Name = "txtHash1";
			txtHash1.ReadOnly = true;
			txtHash1.Size = new Size (57, 22);
			txtHash1.TabIndex = 8;
			txtHash1.TabStop = false;
			txtHash1.Text = "0";
			txtHash1.TextAlign = HorizontalAlignment.Right;
			txtScore1.Location = new Point (197, 139);
			txtScore1.Margin = new Padding (4);
			txtScore1.Name = "txtScore1";
			txtScore1.ReadOnly = true;
			txtScore1.Size = new Size (57, 22);
			txtScore1.TabIndex = 20;
			txtScore1.TabStop = false;
			txtScore1.Text = "0";
			txtScore1.TextAlign = HorizontalAlignment.Right;
			txtAve0.Location = new Point (131, 111);
			txtAve0.Margin = new Padding (4);
			txtAve0.Name = "txtAve0";
			txtAve0.ReadOnly = true;
			txtAve0.Size = new Size (57, 22);
			txtAve0.TabIndex = 16;
			txtAve0.TabStop = false;
			txtAve0.Text = "0";
			txtAve0.TextAlign = HorizontalAlignment.Right;
			txtNps0.Location = new Point (131, 84);
			txtNps0.Margin = new Padding (4);
			txtNps0.Name = "txtNps0";
			txtNps0.ReadOnly = true;
			txtNps0.Size = new Size (57, 22);
			txtNps0.TabIndex = 13;
			txtNps0.TabStop = false;
			txtNps0.Text = "0";
			txtNps0.TextAlign = HorizontalAlignment.Right;
			txtCpu0.Location = new Point (131, 56);
			txtCpu0.Margin = new Padding (4);
			txtCpu0.Name = "txtCpu0";
			txtCpu0.ReadOnly = true;
			txtCpu0.Size = new Size (57, 22);
			txtCpu0.TabIndex = 10;
			txtCpu0.TabStop = false;
			txtCpu0.Text = "0";
			txtCpu0.TextAlign = HorizontalAlignment.Right;
			txtHash0.Location = new Point (131, 29);
			txtHash0.Margin = new Padding (4);
			txtHash0.Name = "txtHash0";
			txtHash0.ReadOnly = true;
			txtHash0.Size = new Size (57, 22);
			txtHash0.TabIndex = 7;
			txtHash0.TabStop = false;
			txtHash0.Text = "0";
			txtHash0.TextAlign = HorizontalAlignment.Right;
			txtScore0.Location = new Point (131, 139);
			txtScore0.Margin = new Padding (4);
			txtScore0.Name = "txtScore0";
			txtScore0.ReadOnly = true;
			txtScore0.Size = new Size (57, 22);
			txtScore0.TabIndex = 19;
			txtScore0.TabStop = false;
			txtScore0.Text = "0";
			txtScore0.TextAlign = HorizontalAlignment.Right;
			lblInfo0.AutoSize = true;
			// The last argument, 128, is the GDI Shift-JIS character set. It is needed so the
			// Japanese font names and text render with the intended face.
			lblInfo0.Font = new Font ("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			lblInfo0.ForeColor = Color.Black;
			lblInfo0.Location = new Point (141, 10);
			lblInfo0.Margin = new Padding (4, 0, 4, 0);
			lblInfo0.Name = "lblInfo0";
			lblInfo0.Size = new Size (39, 15);
			lblInfo0.TabIndex = 1;
			lblInfo0.Text = "先手";
			lblInfo1.AutoSize = true;
			lblInfo1.Font = new Font ("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			lblInfo1.Location = new Point (207, 10);
			lblInfo1.Margin = new Padding (4, 0, 4, 0);
			lblInfo1.Name = "lblInfo1";
			lblInfo1.Size = new Size (39, 15);
			lblInfo1.TabIndex = 2;
			lblInfo1.Text = "後手";
			lblAve.AutoSize = true;
			lblAve.Location = new Point (32, 116);
			lblAve.Margin = new Padding (4, 0, 4, 0);
			lblAve.Name = "lblAve";
			lblAve.Size = new Size (84, 15);
			lblAve.TabIndex = 15;
			lblAve.Text = "平均NPS[K]";
			lblNps.AutoSize = true;
			lblNps.Location = new Point (64, 89);
			lblNps.Margin = new Padding (4, 0, 4, 0);
			lblNps.Name = "lblNps";
			lblNps.Size = new Size (54, 15);
			lblNps.TabIndex = 12;
			lblNps.Text = "NPS[K]";
			lblCpu.AutoSize = true;
			lblCpu.Location = new Point (64, 61);
			lblCpu.Margin = new Padding (4, 0, 4, 0);
			lblCpu.Name = "lblCpu";
			lblCpu.Size = new Size (54, 15);
			lblCpu.TabIndex = 9;
			lblCpu.Text = "CPU[%]";
			lblHash.AutoSize = true;
			lblHash.Location = new Point (49, 34);
			lblHash.Margin = new Padding (4, 0, 4, 0);
			lblHash.Name = "lblHash";
			lblHash.Size = new Size (67, 15);
			lblHash.TabIndex = 6;
			lblHash.Text = "メモリー[%]";
			lblScore.AutoSize = true;
			lblScore.Location = new Point (79, 142);
			lblScore.Margin = new Padding (4, 0, 4, 0);
			lblScore.Name = "lblScore";
			lblScore.Size = new Size (39, 15);
			lblScore.TabIndex = 18;
			lblScore.Text = "スコア";
			//
			// tabPanel2
			//
			tabPanel2.Controls.Add (lblKifu10);
			tabPanel2.Controls.Add (txtKifu10);
			tabPanel2.Controls.Add (txtKifu9);
			tabPanel2.Controls.Add (txtKifu8);
			tabPanel2.Controls.Add (txtKifu7);
			tabPanel2.Controls.Add (txtKifu6);
			tabPanel2.Controls.Add (txtKifu5);
			tabPanel2.Controls.Add (txtKifu4);
			tabPanel2.Controls.Add (txtKifu3);
			tabPanel2.Controls.Add (txtKifu2);
			tabPanel2.Controls.Add (txtKifu1);
			tabPanel2.Controls.Add (lblKifu9);
			tabPanel2.Controls.Add (lblKifu8);
			tabPanel2.Controls.Add (lblKifu7);
			tabPanel2.Controls.Add (lblKifu6);
			tabPanel2.Controls.Add (lblKifu5);
			tabPanel2.Controls.Add (lblKifu4);
			tabPanel2.Controls.Add (lblKifu3);
			tabPanel2.Controls.Add (lblKifu2);
			tabPanel2.Controls.Add (lblKifu1);
			tabPanel2.Controls.Add (txtKifu0);
			tabPanel2.Controls.Add (lblKifu0);
			tabPanel2.Location = new Point (4, 25);
			tabPanel2.Margin = new Padding (4);
			tabPanel2.Name = "tabPanel2";
			tabPanel2.Padding = new Padding (4);
			tabPanel2.Size = new Size (295, 296);
			tabPanel2.TabIndex = 1;
			tabPanel2.Text = "棋譜情報";
			tabPanel2.UseVisualStyleBackColor = true;
			lblKifu10.AutoSize = true;
			lblKifu10.Location = new Point (16, 272);
			lblKifu10.Margin = new Padding (4, 0, 4, 0);
			lblKifu10.Name = "lblKifu10";
			lblKifu10.Size = new Size (67, 15);
			lblKifu10.TabIndex = 20;
			lblKifu10.Text = "棋戦詳細";
			txtKifu10.Location = new Point (96, 268);
			txtKifu10.Margin = new Padding (4);
			txtKifu10.Name = "txtKifu10";
			txtKifu10.Size = new Size (185, 22);
			txtKifu10.TabIndex = 21;
			txtKifu9.Location = new Point (96, 241);
			txtKifu9.Margin = new Padding (4);
			txtKifu9.Name = "txtKifu9";
			txtKifu9.Size = new Size (185, 22);
			txtKifu9.TabIndex = 19;
			txtKifu8.Location = new Point (96, 215);
			txtKifu8.Margin = new Padding (4);
			txtKifu8.Name = "txtKifu8";
			txtKifu8.Size = new Size (185, 22);
			txtKifu8.TabIndex = 17;
			txtKifu7.Location = new Point (96, 189);
			txtKifu7.Margin = new Padding (4);
			txtKifu7.Name = "txtKifu7";
			txtKifu7.Size = new Size (185, 22);
			txtKifu7.TabIndex = 15;
			txtKifu6.Location = new Point (96, 162);
			txtKifu6.Margin = new Padding (4);
			txtKifu6.Name = "txtKifu6";
			txtKifu6.Size = new Size (185, 22);
			txtKifu6.TabIndex = 13;
			txtKifu5.Location = new Point (96, 136);
			txtKifu5.Margin = new Padding (4);
			txtKifu5.Name = "txtKifu5";
			txtKifu5.Size = new Size (185, 22);
			txtKifu5.TabIndex = 11;
			txtKifu4.Location = new Point (96, 110);
			txtKifu4.Margin = new Padding (4);
			txtKifu4.Name = "txtKifu4";
			txtKifu4.Size = new Size (185, 22);
			txtKifu4.TabIndex = 9;
			txtKifu3.Location = new Point (96, 84);
			txtKifu3.Margin = new Padding (4);
			txtKifu3.Name = "txtKifu3";
			txtKifu3.Size = new Size (185, 22);
			txtKifu3.TabIndex = 7;
			txtKifu2.Location = new Point (96, 58);
			txtKifu2.Margin = new Padding (4);
			txtKifu2.Name = "txtKifu2";
			txtKifu2.Size = new Size (185, 22);
			txtKifu2.TabIndex = 5;
			txtKifu1.Location = new Point (96, 31);
			txtKifu1.Margin = new Padding (4);
			txtKifu1.Name = "txtKifu1";
			txtKifu1.Size = new Size (185, 22);
			txtKifu1.TabIndex = 3;
			lblKifu9.AutoSize = true;
			lblKifu9.Location = new Point (16, 246);
			lblKifu9.Margin = new Padding (4, 0, 4, 0);
			lblKifu9.Name = "lblKifu9";
			lblKifu9.Size = new Size (37, 15);
			lblKifu9.TabIndex = 18;
			lblKifu9.Text = "備考";
			lblKifu8.AutoSize = true;
			lblKifu8.Location = new Point (16, 219);
			lblKifu8.Margin = new Padding (4, 0, 4, 0);
			lblKifu8.Name = "lblKifu8";
			lblKifu8.Size = new Size (37, 15);
			lblKifu8.TabIndex = 16;
			lblKifu8.Text = "戦型";
			lblKifu7.AutoSize = true;
			lblKifu7.Location = new Point (16, 192);
			lblKifu7.Margin = new Padding (4, 0, 4, 0);
			lblKifu7.Name = "lblKifu7";
			lblKifu7.Size = new Size (67, 15);
			lblKifu7.TabIndex = 14;
			lblKifu7.Text = "消費時間";
			lblKifu6.AutoSize = true;
			lblKifu6.Location = new Point (16, 166);
			lblKifu6.Margin = new Padding (4, 0, 4, 0);
			lblKifu6.Name = "lblKifu6";
			lblKifu6.Size = new Size (63, 15);
			lblKifu6.TabIndex = 12;
			lblKifu6.Text = "持ち時間";
			lblKifu5.AutoSize = true;
			lblKifu5.Location = new Point (16, 140);
			lblKifu5.Margin = new Padding (4, 0, 4, 0);
			lblKifu5.Name = "lblKifu5";
			lblKifu5.Size = new Size (37, 15);
			lblKifu5.TabIndex = 10;
			lblKifu5.Text = "場所";
			lblKifu4.AutoSize = true;
			lblKifu4.Location = new Point (16, 114);
			lblKifu4.Margin = new Padding (4, 0, 4, 0);
			lblKifu4.Name = "lblKifu4";
			lblKifu4.Size = new Size (37, 15);
			lblKifu4.TabIndex = 8;
			lblKifu4.Text = "棋戦";
			lblKifu3.AutoSize = true;
			lblKifu3.Location = new Point (16, 88);
			lblKifu3.Margin = new Padding (4, 0, 4, 0);
			lblKifu3.Name = "lblKifu3";
			lblKifu3.Size = new Size (67, 15);
			lblKifu3.TabIndex = 6;
			lblKifu3.Text = "終了日時";
			lblKifu2.AutoSize = true;
			lblKifu2.Location = new Point (16, 61);
			lblKifu2.Margin = new Padding (4, 0, 4, 0);
			lblKifu2.Name = "lblKifu2";
			lblKifu2.Size = new Size (67, 15);
			lblKifu2.TabIndex = 4;
			lblKifu2.Text = "開始日時";
			lblKifu1.AutoSize = true;
			lblKifu1.Location = new Point (16, 35);
			lblKifu1.Margin = new Padding (4, 0, 4, 0);
			lblKifu1.Name = "lblKifu1";
			lblKifu1.Size = new Size (37, 15);
			lblKifu1.TabIndex = 2;
			lblKifu1.Text = "後手";
			txtKifu0.Location = new Point (96, 5);
			txtKifu0.Margin = new Padding (4);
			txtKifu0.Name = "txtKifu0";
			txtKifu0.Size = new Size (185, 22);
			txtKifu0.TabIndex = 1;
			lblKifu0.AutoSize = true;
			lblKifu0.Location = new Point (16, 9);
			lblKifu0.Margin = new Padding (4, 0, 4, 0);
			lblKifu0.Name = "lblKifu0";
			lblKifu0.Size = new Size (37, 15);
			lblKifu0.TabIndex = 0;
			lblKifu0.Text = "先手";
			//
			// grpControl
			//
			grpControl.Controls.Add (nudThread1);
			grpControl.Controls.Add (nudThread0);
			grpControl.Controls.Add (lblThread);
			grpControl.Controls.Add (nudDepth1);
			grpControl.Controls.Add (nudDepth0);
			grpControl.Controls.Add (nudNode1);
			grpControl.Controls.Add (nudNode0);
			grpControl.Controls.Add (cboTime1);
			grpControl.Controls.Add (cboTime0);
			grpControl.Controls.Add (lblDepth);
			grpControl.Controls.Add (lblNode);
			grpControl.Controls.Add (lblTime);
			grpControl.Controls.Add (cboTeai);
			grpControl.Controls.Add (btnStart);
			grpControl.Controls.Add (lblControl1);
			grpControl.Controls.Add (lblControl0);
			grpControl.Controls.Add (cboGote);
			grpControl.Controls.Add (cboSente);
			grpControl.Controls.Add (cboBook1);
			grpControl.Controls.Add (cboBook0);
			grpControl.Controls.Add (cboResign1);
			grpControl.Controls.Add (cboResign0);
			grpControl.Controls.Add (nudTimeB1);
			grpControl.Controls.Add (nudTimeB0);
			grpControl.Controls.Add (nudTimeA1);
			grpControl.Controls.Add (nudTimeA0);
			grpControl.Controls.Add (chkPonder1);
			grpControl.Controls.Add (chkPonder0);
			grpControl.Controls.Add (lblPonder);
			grpControl.Controls.Add (lblBook);
			grpControl.Controls.Add (lblTimeA);
			grpControl.Controls.Add (lblTimeB);
			grpControl.Controls.Add (lblResign);
			grpControl.Location = new Point (12, 5);
			grpControl.Margin = new Padding (4);
			grpControl.Name = "grpControl";
			grpControl.Padding = new Padding (4);
			grpControl.Size = new Size (304, 312);
			grpControl.TabIndex = 0;
			grpControl.TabStop = false;
			grpControl.Text = "設定";
			nudThread1.Location = new Point (220, 206);
			nudThread1.Margin = new Padding (4);
			nudThread1.Maximum = new decimal (new int[] { 32, 0, 0, 0 });
			// At least one thread is always required. The upper bound is 32.
			nudThread1.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			nudThread1.Name = "nudThread1";
			nudThread1.Size = new Size (73, 22);
			nudThread1.TabIndex = 23;
			nudThread1.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudThread1, "後手のスレッド数");
			nudThread1.Value = new decimal (new int[] { 1, 0, 0, 0 });
			// Every first-player ("0") setting control starts disabled, while the second-player
			// ("1") ones mostly start enabled. Which side is editable is decided later, presumably
			// from PlayerSelected; the designer defaults should not be read as the working state.
			nudThread0.Enabled = false;
			nudThread0.Location = new Point (133, 206);
			nudThread0.Margin = new Padding (4);
			nudThread0.Maximum = new decimal (new int[] { 32, 0, 0, 0 });
			nudThread0.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			nudThread0.Name = "nudThread0";
			nudThread0.Size = new Size (73, 22);
			nudThread0.TabIndex = 22;
			nudThread0.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudThread0, "先手のスレッド数");
			nudThread0.Value = new decimal (new int[] { 1, 0, 0, 0 });
			lblThread.AutoSize = true;
			lblThread.Location = new Point (57, 210);
			lblThread.Margin = new Padding (4, 0, 4, 0);
			lblThread.Name = "lblThread";
			lblThread.Size = new Size (64, 15);
			lblThread.TabIndex = 21;
			lblThread.Text = "スレッド数";
			// Depth and node spinners start disabled on both sides. cboTime has no initial
			// selection here, and the depth and node modes would be chosen through it.
			nudDepth1.Enabled = false;
			nudDepth1.Location = new Point (220, 180);
			nudDepth1.Margin = new Padding (4);
			// Depth range is 1 to 20 with a default of 3. Zero cannot be entered.
			nudDepth1.Maximum = new decimal (new int[] { 20, 0, 0, 0 });
			nudDepth1.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			nudDepth1.Name = "nudDepth1";
			nudDepth1.Size = new Size (73, 22);
			nudDepth1.TabIndex = 20;
			nudDepth1.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudDepth1, "後手の基本探索深さ");
			nudDepth1.Value = new decimal (new int[] { 3, 0, 0, 0 });
			nudDepth0.Enabled = false;
			nudDepth0.Location = new Point (133, 180);
			nudDepth0.Margin = new Padding (4);
			nudDepth0.Maximum = new decimal (new int[] { 20, 0, 0, 0 });
			nudDepth0.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			nudDepth0.Name = "nudDepth0";
			nudDepth0.Size = new Size (73, 22);
			nudDepth0.TabIndex = 19;
			nudDepth0.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudDepth0, "先手の基本探索深さ");
			nudDepth0.Value = new decimal (new int[] { 3, 0, 0, 0 });
			nudNode1.Enabled = false;
			nudNode1.Location = new Point (220, 154);
			nudNode1.Margin = new Padding (4);
			// Node count ranges from 1 to 10000, in thousands going by the "[K]" label.
			nudNode1.Maximum = new decimal (new int[] { 10000, 0, 0, 0 });
			nudNode1.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			nudNode1.Name = "nudNode1";
			nudNode1.Size = new Size (73, 22);
			nudNode1.TabIndex = 17;
			nudNode1.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudNode1, "後手のノード数");
			nudNode1.Value = new decimal (new int[] { 10, 0, 0, 0 });
			nudNode0.Enabled = false;
			nudNode0.Location = new Point (133, 154);
			nudNode0.Margin = new Padding (4);
			nudNode0.Maximum = new decimal (new int[] { 10000, 0, 0, 0 });
			nudNode0.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			nudNode0.Name = "nudNode0";
			nudNode0.Size = new Size (73, 22);
			nudNode0.TabIndex = 16;
			nudNode0.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudNode0, "先手のノード数");
			nudNode0.Value = new decimal (new int[] { 10, 0, 0, 0 });
			cboTime1.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTime1.FormattingEnabled = true;
			// The item order gives the index the handlers receive: 0 is time, 1 is node count and
			// 2 is search depth. Reordering or inserting items changes the meaning of
			// SelectedIndex. The same order is used for cboTime0.
			cboTime1.Items.AddRange (new object[] { "時間", "ノード数", "探索深さ" });
			cboTime1.Location = new Point (203, 72);
			cboTime1.Margin = new Padding (4);
			cboTime1.Name = "cboTime1";
			cboTime1.Size = new Size (92, 23);
			cboTime1.TabIndex = 8;
			toolTip.SetToolTip (cboTime1, "後手の時間設定法");
			// Each side's time-mode combo has its own handler, so a change on one side does not
			// pass through the other's.
			cboTime1.SelectedIndexChanged += new EventHandler (cboTime1_SelectedIndexChanged);
			cboTime0.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTime0.Enabled = false;
			cboTime0.FormattingEnabled = true;
			// Same three entries in the same order as cboTime1, so both sides share one index
			// meaning.
			cboTime0.Items.AddRange (new object[] { "時間", "ノード数", "探索深さ" });
			cboTime0.Location = new Point (104, 72);
			cboTime0.Margin = new Padding (4);
			cboTime0.Name = "cboTime0";
			cboTime0.Size = new Size (92, 23);
			cboTime0.TabIndex = 7;
			toolTip.SetToolTip (cboTime0, "先手の時間設定法");
			cboTime0.SelectedIndexChanged += new EventHandler (cboTime0_SelectedIndexChanged);
			lblDepth.AutoSize = true;
			lblDepth.Location = new Point (28, 184);
			lblDepth.Margin = new Padding (4, 0, 4, 0);
			lblDepth.Name = "lblDepth";
			lblDepth.Size = new Size (92, 15);
			lblDepth.TabIndex = 18;
			lblDepth.Text = "基本探索深さ";
			lblNode.AutoSize = true;
			lblNode.Location = new Point (48, 158);
			lblNode.Margin = new Padding (4, 0, 4, 0);
			lblNode.Name = "lblNode";
			lblNode.Size = new Size (74, 15);
			lblNode.TabIndex = 15;
			lblNode.Text = "ノード数[K]";
			lblTime.AutoSize = true;
			lblTime.Location = new Point (25, 79);
			lblTime.Margin = new Padding (4, 0, 4, 0);
			lblTime.Name = "lblTime";
			lblTime.Size = new Size (67, 15);
			lblTime.TabIndex = 6;
			lblTime.Text = "時間設定";
			cboTeai.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTeai.FormattingEnabled = true;
			// The handicap entries are in a fixed order, and cboTeai_SelectedIndexChanged receives
			// that index. Index 0 is the even game, which matches the first kifu list entry added
			// below. No SelectedIndex is set here.
			cboTeai.Items.AddRange (new object[] { "平手", "香落", "角落", "飛落", "飛香", "二枚", "四枚", "六枚", "八枚", "十枚" });
			cboTeai.Location = new Point (125, 12);
			cboTeai.Margin = new Padding (4);
			cboTeai.Name = "cboTeai";
			cboTeai.Size = new Size (65, 23);
			cboTeai.TabIndex = 0;
			toolTip.SetToolTip (cboTeai, "手合い割りの変更");
			cboTeai.SelectedIndexChanged += new EventHandler (cboTeai_SelectedIndexChanged);
			btnStart.Location = new Point (249, 8);
			btnStart.Margin = new Padding (4);
			btnStart.Name = "btnStart";
			btnStart.Size = new Size (55, 29);
			btnStart.TabIndex = 1;
			btnStart.Text = "新規";
			toolTip.SetToolTip (btnStart, "新規に対局を開始します");
			btnStart.UseVisualStyleBackColor = true;
			btnStart.Click += new EventHandler (cmdStart);
			lblControl1.AutoSize = true;
			lblControl1.Font = new Font ("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			lblControl1.Location = new Point (203, 19);
			lblControl1.Margin = new Padding (4, 0, 4, 0);
			lblControl1.Name = "lblControl1";
			lblControl1.Size = new Size (39, 15);
			lblControl1.TabIndex = 3;
			lblControl1.Text = "後手";
			lblControl0.AutoSize = true;
			lblControl0.Font = new Font ("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			lblControl0.ForeColor = Color.Black;
			lblControl0.Location = new Point (75, 19);
			lblControl0.Margin = new Padding (4, 0, 4, 0);
			lblControl0.Name = "lblControl0";
			lblControl0.Size = new Size (39, 15);
			lblControl0.TabIndex = 2;
			lblControl0.Text = "先手";
			cboGote.DropDownStyle = ComboBoxStyle.DropDownList;
			cboGote.FormattingEnabled = true;
			cboGote.Location = new Point (175, 42);
			cboGote.Margin = new Padding (4);
			cboGote.MaxDropDownItems = 10;
			cboGote.Name = "cboGote";
			cboGote.Size = new Size (119, 23);
			cboGote.TabIndex = 5;
			toolTip.SetToolTip (cboGote, "後手の対局者を選択して下さい");
			// Both player combos share PlayerSelected, which must check the sender to know which
			// side changed.
			cboGote.SelectedIndexChanged += new EventHandler (PlayerSelected);
			cboSente.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSente.FormattingEnabled = true;
			cboSente.Location = new Point (44, 42);
			cboSente.Margin = new Padding (4);
			cboSente.MaxDropDownItems = 10;
			cboSente.Name = "cboSente";
			cboSente.Size = new Size (119, 23);
			cboSente.TabIndex = 4;
			toolTip.SetToolTip (cboSente, "先手の対局者を選択して下さい");
			cboSente.SelectedIndexChanged += new EventHandler (PlayerSelected);
			cboBook1.DropDownStyle = ComboBoxStyle.DropDownList;
			// Index 0 is the unlimited entry and the last index is "0". Entries 1 to 6 count down
			// 50, 40, 30, 20, 10, 0, so code that reads SelectedIndex sees a descending limit, not
			// the number itself.
			cboBook1.Items.AddRange (new object[] { "無限", "50", "40", "30", "20", "10", "0" });
			cboBook1.Location = new Point (221, 281);
			cboBook1.Margin = new Padding (4);
			cboBook1.MaxDropDownItems = 10;
			cboBook1.Name = "cboBook1";
			cboBook1.Size = new Size (72, 23);
			cboBook1.TabIndex = 32;
			toolTip.SetToolTip (cboBook1, "後手の定跡の最長手数\r\n制限を設けないときは[無限]");
			cboBook0.DropDownStyle = ComboBoxStyle.DropDownList;
			cboBook0.Enabled = false;
			// Kept identical to cboBook1 so that an index means the same limit for either side.
			cboBook0.Items.AddRange (new object[] { "無限", "50", "40", "30", "20", "10", "0" });
			cboBook0.Location = new Point (135, 281);
			cboBook0.Margin = new Padding (4);
			cboBook0.MaxDropDownItems = 10;
			cboBook0.Name = "cboBook0";
			cboBook0.Size = new Size (72, 23);
			cboBook0.TabIndex = 31;
			toolTip.SetToolTip (cboBook0, "先手の定跡の最長手数\r\n制限を設けないときは[無限]");
			cboResign1.DropDownStyle = ComboBoxStyle.DropDownList;
			// The last entry means no resign threshold. The first four are numeric strings in
			// rising order, so text parsing works for every index except the last one.
			cboResign1.Items.AddRange (new object[] { "1000", "2000", "3000", "5000", "なし" });
			cboResign1.Location = new Point (221, 254);
			cboResign1.Margin = new Padding (4);
			cboResign1.MaxDropDownItems = 10;
			cboResign1.Name = "cboResign1";
			cboResign1.Size = new Size (72, 23);
			cboResign1.TabIndex = 29;
			toolTip.SetToolTip (cboResign1, "スコアがこの値以上になると後手は投了します\r\n[なし]を選択すると詰むまで続けます");
			cboResign0.DropDownStyle = ComboBoxStyle.DropDownList;
			cboResign0.Enabled = false;
			// Same list as cboResign1. Per the tooltip, for the first player the threshold is read
			// as negative.
			cboResign0.Items.AddRange (new object[] { "1000", "2000", "3000", "5000", "なし" });
			cboResign0.Location = new Point (135, 254);
			cboResign0.Margin = new Padding (4);
			cboResign0.MaxDropDownItems = 10;
			cboResign0.Name = "cboResign0";
			cboResign0.Size = new Size (72, 23);
			cboResign0.TabIndex = 28;
			// The tooltips differ by side: the first player resigns at or below minus the value,
			// the second at or above the value. Scores are taken from the first player's side.
			toolTip.SetToolTip (cboResign0, "スコアが(-)この値以下になると先手は投了します\r\n[なし]を選択すると詰むまで続けます");
			nudTimeB1.Location = new Point (220, 128);
			nudTimeB1.Margin = new Padding (4);
			// No Minimum is set, so the default of 0 applies. A byoyomi of zero seconds can be
			// entered, and the limit is 600.
			nudTimeB1.Maximum = new decimal (new int[] { 600, 0, 0, 0 });
			nudTimeB1.Name = "nudTimeB1";
			nudTimeB1.Size = new Size (73, 22);
			nudTimeB1.TabIndex = 14;
			nudTimeB1.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudTimeB1, "後手の秒読み時間");
			// The second player's byoyomi defaults to 3 seconds, the same as the first player's.
			nudTimeB1.Value = new decimal (new int[] { 3, 0, 0, 0 });
			nudTimeB0.Enabled = false;
			nudTimeB0.Location = new Point (133, 128);
			nudTimeB0.Margin = new Padding (4);
			nudTimeB0.Maximum = new decimal (new int[] { 600, 0, 0, 0 });
			nudTimeB0.Name = "nudTimeB0";
			nudTimeB0.Size = new Size (73, 22);
			nudTimeB0.TabIndex = 13;
			nudTimeB0.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudTimeB0, "先手の秒読み時間");
			nudTimeB0.Value = new decimal (new int[] { 3, 0, 0, 0 });
			nudTimeA1.Location = new Point (220, 101);
			nudTimeA1.Margin = new Padding (4);
			// No Value is set for the main time, so it starts at 0 minutes. No Minimum is set
			// either, so 0 is also the floor.
			nudTimeA1.Maximum = new decimal (new int[] { 600, 0, 0, 0 });
			nudTimeA1.Name = "nudTimeA1";
			nudTimeA1.Size = new Size (73, 22);
			nudTimeA1.TabIndex = 11;
			nudTimeA1.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudTimeA1, "後手の持ち時間、切れたら秒読み");
			nudTimeA0.Enabled = false;
			nudTimeA0.Location = new Point (133, 101);
			nudTimeA0.Margin = new Padding (4);
			// The first player's main time likewise starts at 0, within 0 to 600 minutes.
			nudTimeA0.Maximum = new decimal (new int[] { 600, 0, 0, 0 });
			nudTimeA0.Name = "nudTimeA0";
			nudTimeA0.Size = new Size (73, 22);
			nudTimeA0.TabIndex = 10;
			nudTimeA0.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip (nudTimeA0, "先手の持ち時間、切れたら秒読み");
			chkPonder1.AutoSize = true;
			chkPonder1.Location = new Point (247, 234);
			chkPonder1.Margin = new Padding (4);
			chkPonder1.Name = "chkPonder1";
			chkPonder1.Size = new Size (18, 17);
			chkPonder1.TabIndex = 26;
			toolTip.SetToolTip (chkPonder1, "ONのとき、相手が考えているときも考えます");
			chkPonder1.UseVisualStyleBackColor = true;
			chkPonder0.AutoSize = true;
			chkPonder0.Enabled = false;
			chkPonder0.Location = new Point (160, 234);
			chkPonder0.Margin = new Padding (4);
			chkPonder0.Name = "chkPonder0";
			chkPonder0.Size = new Size (18, 17);
			chkPonder0.TabIndex = 25;
			toolTip.SetToolTip (chkPonder0, "ONのとき、相手が考えているときも考えます");
			chkPonder0.UseVisualStyleBackColor = true;
			lblPonder.AutoSize = true;
			lblPonder.Location = new Point (56, 236);
			lblPonder.Margin = new Padding (4, 0, 4, 0);
			lblPonder.Name = "lblPonder";
			lblPonder.Size = new Size (65, 15);
			lblPonder.TabIndex = 24;
			lblPonder.Text = "予測読み";
			lblBook.AutoSize = true;
			lblBook.Location = new Point (23, 288);
			lblBook.Margin = new Padding (4, 0, 4, 0);
			lblBook.Name = "lblBook";
			lblBook.Size = new Size (97, 15);
			lblBook.TabIndex = 30;
			lblBook.Text = "定跡最長手数";
			lblTimeA.AutoSize = true;
			lblTimeA.Location = new Point (33, 105);
			lblTimeA.Margin = new Padding (4, 0, 4, 0);
			lblTimeA.Name = "lblTimeA";
			lblTimeA.Size = new Size (88, 15);
			lblTimeA.TabIndex = 9;
			lblTimeA.Text = "持ち時間[分]";
			lblTimeB.AutoSize = true;
			lblTimeB.Location = new Point (47, 131);
			lblTimeB.Margin = new Padding (4, 0, 4, 0);
			lblTimeB.Name = "lblTimeB";
			lblTimeB.Size = new Size (75, 15);
			lblTimeB.TabIndex = 12;
			lblTimeB.Text = "秒読み[秒]";
			lblResign.AutoSize = true;
			lblResign.Location = new Point (69, 260);
			lblResign.Margin = new Padding (4, 0, 4, 0);
			lblResign.Name = "lblResign";
			lblResign.Size = new Size (52, 15);
			lblResign.TabIndex = 27;
			lblResign.Text = "投了値";
			//
			// toolTip
			//
			toolTip.AutomaticDelay = 200;
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 200;
			toolTip.ReshowDelay = 100;
			//
			// listKifu
			//
			listKifu.Font = new Font ("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			listKifu.FormattingEnabled = true;
			listKifu.HorizontalScrollbar = true;
			listKifu.ItemHeight = 15;
			// The list starts with one entry for the even-game start position, so it is never
			// empty before any game is loaded.
			listKifu.Items.AddRange (new object[] { "==開始局面(平手)==" });
			listKifu.Location = new Point (9, 285);
			listKifu.Margin = new Padding (4);
			listKifu.Name = "listKifu";
			listKifu.Size = new Size (167, 154);
			listKifu.TabIndex = 0;
			listKifu.SelectedIndexChanged += new EventHandler (listKifu_SelectedIndexChanged);
			//
			// Timer
			//
			Timer.Interval = 1000;
			Timer.Tick += new EventHandler (timer_Tick);
			//
			// imageList
			//
			imageList.ColorDepth = ColorDepth.Depth24Bit;
			imageList.ImageSize = new Size (16, 16);
			imageList.TransparentColor = Color.Transparent;
			//
			// lblContStatus
			//
			lblContStatus.AutoSize = true;
			lblContStatus.BackColor = Color.Pink;
			lblContStatus.Location = new Point (7, 660);
			lblContStatus.Margin = new Padding (4, 0, 4, 0);
			lblContStatus.Name = "lblContStatus";
			lblContStatus.Size = new Size (67, 15);
			lblContStatus.TabIndex = 5;
			lblContStatus.Text = "連続対局";
			lblContStatus.TextAlign = ContentAlignment.MiddleCenter;
			// The continuous-play label is hidden until a continuous game series is running.
			lblContStatus.Visible = false;
			//
			// 盤・駒・駒台の画像パネル
			//
			pnlBan0.BackgroundImage = (Image)resources.GetObject ("pnlBan0.BackgroundImage");
			pnlBan0.BackgroundImageLayout = ImageLayout.Stretch;
			pnlBan0.Location = new Point (8, 578);
			pnlBan0.Margin = new Padding (4);
			pnlBan0.Name = "pnlBan0";
			pnlBan0.Size = new Size (45, 26);
			pnlBan0.TabIndex = 9;
			pnlBan0.Visible = false;
			pnlKoma.BackgroundImage = (Image)resources.GetObject ("pnlKoma.BackgroundImage");
			pnlKoma.Location = new Point (115, 549);
			pnlKoma.Margin = new Padding (4);
			pnlKoma.Name = "pnlKoma";
			pnlKoma.Size = new Size (44, 26);
			pnlKoma.TabIndex = 11;
			pnlKoma.Visible = false;
			pnlBan.BackgroundImage = (Image)resources.GetObject ("pnlBan.BackgroundImage");
			pnlBan.BackgroundImageLayout = ImageLayout.Stretch;
			pnlBan.Location = new Point (8, 548);
			pnlBan.Margin = new Padding (4);
			pnlBan.Name = "pnlBan";
			pnlBan.Size = new Size (45, 26);
			pnlBan.TabIndex = 9;
			pnlBan.Visible = false;
			pnlDai0.BackgroundImage = (Image)resources.GetObject ("pnlDai0.BackgroundImage");
			pnlDai0.BackgroundImageLayout = ImageLayout.Stretch;
			pnlDai0.Location = new Point (61, 578);
			pnlDai0.Margin = new Padding (4);
			pnlDai0.Name = "pnlDai0";
			pnlDai0.Size = new Size (45, 26);
			pnlDai0.TabIndex = 10;
			pnlDai0.Visible = false;
			//
			// lblTimerG
			//
			lblTimerG.AutoSize = true;
			lblTimerG.BackColor = Color.White;
			// Both clocks use the same fixed-width font so that the "00:00/000:00" text keeps its
			// width as digits change.
			lblTimerG.Font = new Font ("ＭＳ ゴシック", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			lblTimerG.Location = new Point (16, 501);
			lblTimerG.Margin = new Padding (4, 0, 4, 0);
			lblTimerG.Name = "lblTimerG";
			lblTimerG.Size = new Size (154, 24);
			lblTimerG.TabIndex = 4;
			// The initial text reads as elapsed over remaining-style time. AutoSize sizes the
			// label from this sample, so a longer format widens it.
			lblTimerG.Text = "00:00/000:00";
			pnlDai.BackgroundImage = (Image)resources.GetObject ("pnlDai.BackgroundImage");
			pnlDai.BackgroundImageLayout = ImageLayout.Stretch;
			pnlDai.Location = new Point (61, 549);
			pnlDai.Margin = new Padding (4);
			pnlDai.Name = "pnlDai";
			pnlDai.Size = new Size (45, 26);
			pnlDai.TabIndex = 10;
			pnlDai.Visible = false;
			//
			// picImage
			//
			picImage.Location = new Point (121, 605);
			picImage.Margin = new Padding (4);
			picImage.Name = "picImage";
			picImage.Size = new Size (35, 29);
			picImage.TabIndex = 12;
			picImage.TabStop = false;
			picImage.Visible = false;
			//
			// picDraw
			//
			picDraw.BackColor = Color.Transparent;
			picDraw.Location = new Point (0, 30);
			picDraw.Margin = new Padding (4);
			picDraw.Name = "picDraw";
			picDraw.Size = new Size (1315, 658);
			picDraw.TabIndex = 14;
			picDraw.TabStop = false;
			picDraw.Paint += new PaintEventHandler (picDraw_Paint);
			// Mouse down, move and up on the board surface are wired as a set, for dragging
			// pieces. Removing one breaks the sequence.
			picDraw.MouseDown += new MouseEventHandler (picDraw_MouseDown);
			picDraw.MouseMove += new MouseEventHandler (picDraw_MouseMove);
			picDraw.MouseUp += new MouseEventHandler (picDraw_MouseUp);
			pnlBak0.BackgroundImage = (Image)resources.GetObject ("pnlBak0.BackgroundImage");
			pnlBak0.Location = new Point (115, 578);
			pnlBak0.Margin = new Padding (4);
			pnlBak0.Name = "pnlBak0";
			pnlBak0.Size = new Size (44, 26);
			pnlBak0.TabIndex = 12;
			pnlBak0.Visible = false;
			//
			// lblTimerS
			//
			lblTimerS.AutoSize = true;
			lblTimerS.BackColor = Color.White;
			lblTimerS.Font = new Font ("ＭＳ ゴシック", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			// The second clock (S) sits above the first (G) at x = 16, and both fall within the
			// area where the kifu list and board are drawn.
			lblTimerS.Location = new Point (16, 464);
			lblTimerS.Margin = new Padding (4, 0, 4, 0);
			lblTimerS.Name = "lblTimerS";
			lblTimerS.Size = new Size (154, 24);
			lblTimerS.TabIndex = 15;
			lblTimerS.Text = "00:00/000:00";
			//
			// contextMenuStrip
			//
			contextMenuStrip.ImageScalingSize = new Size (20, 20);
			// The context menu holds edit and delete entries for book moves. It is not assigned to
			// any control here.
			contextMenuStrip.Items.AddRange (new ToolStripItem[] { mnuEditJoseki, mnuDelJoseki });
			contextMenuStrip.Name = "contextMenuStrip";
			contextMenuStrip.Size = new Size (136, 56);
			mnuEditJoseki.Image = (Image)resources.GetObject ("mnuEditJoseki.Image");
			mnuEditJoseki.ImageTransparentColor = Color.Magenta;
			mnuEditJoseki.Name = "mnuEditJoseki";
			mnuEditJoseki.Size = new Size (135, 26);
			mnuEditJoseki.Text = "編集(&E)";
			mnuEditJoseki.Click += new EventHandler (mnuEditJoseki_Click);
			mnuDelJoseki.BackColor = SystemColors.Control;
			mnuDelJoseki.Image = (Image)resources.GetObject ("mnuDelJoseki.Image");
			mnuDelJoseki.ImageTransparentColor = Color.Magenta;
			mnuDelJoseki.Name = "mnuDelJoseki";
			mnuDelJoseki.Size = new Size (135, 26);
			mnuDelJoseki.Text = "削除(&D)";
			mnuDelJoseki.Click += new EventHandler (mnuDelJoseki_Click);
			//
			// frmMyBona
			//
			this.AutoScaleDimensions = new SizeF (8f, 15f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size (1315, 688);
			// Controls added first sit on top of the z-order. picDraw is added last, so it lies
			// behind every other control even though it spans the whole client area below the
			// menu.
			this.Controls.Add (lblTimerS);
			this.Controls.Add (pnlBak0);
			this.Controls.Add (picImage);
			this.Controls.Add (statusStrip);
			this.Controls.Add (pnlDai);
			this.Controls.Add (listKifu);
			this.Controls.Add (lblTimerG);
			this.Controls.Add (pnlControl);
			this.Controls.Add (pnlDai0);
			this.Controls.Add (toolStrip);
			this.Controls.Add (pnlBan);
			this.Controls.Add (menuStrip);
			this.Controls.Add (pnlKoma);
			this.Controls.Add (pnlBan0);
			this.Controls.Add (lblContStatus);
			// picDraw covers the client area from y = 30 down: 1315 × 658 plus 30 gives 688, the
			// ClientSize height. Panels, labels and the list box added above are drawn over it,
			// and board clicks reach it only where none of them sits.
			this.Controls.Add (picDraw);
			this.Font = new Font ("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Icon = (Icon)resources.GetObject ("$this.Icon");
			// Setting MainMenuStrip gives the menu strip keyboard handling, so Alt access keys
			// such as &F reach it.
			this.MainMenuStrip = menuStrip;
			this.Margin = new Padding (4);
			this.Name = "frmMyBona";
			// Manual start position means the form opens at its Location value instead of being
			// centred. Any saved position must be applied before the form is shown.
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "マイボナ";
			// Closing, loading and resizing are handled by code outside this method. The resize
			// handler is what moves the unanchored panels.
			this.FormClosing += new FormClosingEventHandler (frmMyBona_FormClosing);
			this.Load += new EventHandler (frmMyBona_Load);
			this.Resize += new EventHandler (frmMyBona_Resize);
			// ResumeLayout(false) with a later PerformLayout runs one layout pass per container
			// after all properties are final. This follows the suspend calls at the top, and the
			// two lists must stay paired.
			menuStrip.ResumeLayout (false);
			menuStrip.PerformLayout ();
			statusStrip.ResumeLayout (false);
			statusStrip.PerformLayout ();
			toolStrip.ResumeLayout (false);
			toolStrip.PerformLayout ();
			pnlControl.ResumeLayout (false);
			tabPanel.ResumeLayout (false);
			tabPanel1.ResumeLayout (false);
			tabPanel1.PerformLayout ();
			((ISupportInitialize)picScore).EndInit ();
			tabPanel2.ResumeLayout (false);
			tabPanel2.PerformLayout ();
			grpControl.ResumeLayout (false);
			grpControl.PerformLayout ();
			((ISupportInitialize)nudThread1).EndInit ();
			((ISupportInitialize)nudThread0).EndInit ();
			((ISupportInitialize)nudDepth1).EndInit ();
			((ISupportInitialize)nudDepth0).EndInit ();
			((ISupportInitialize)nudNode1).EndInit ();
			((ISupportInitialize)nudNode0).EndInit ();
			((ISupportInitialize)nudTimeB1).EndInit ();
			((ISupportInitialize)nudTimeB0).EndInit ();
			((ISupportInitialize)nudTimeA1).EndInit ();
			((ISupportInitialize)nudTimeA0).EndInit ();
			((ISupportInitialize)picImage).EndInit ();
			((ISupportInitialize)picDraw).EndInit ();
			contextMenuStrip.ResumeLayout (false);
			// The form itself is resumed last, after every child, so its single layout pass sees
			// the children's final sizes.
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		private System.ComponentModel.IContainer components;
		internal SaveFileDialog saveFileDialog;
		internal MenuStrip menuStrip;
		internal ToolStripMenuItem mnuFile;
		internal ToolStripMenuItem mnuOpen;
		internal ToolStripMenuItem mnuSave;
		internal ToolStripMenuItem mnuSaveBoard;
		internal ToolStripMenuItem mnuSaveImage;
		internal ToolStripSeparator mnuSep1;
		internal ToolStripMenuItem mnuExit;
		internal ToolStripMenuItem mnuGame;
		internal ToolStripMenuItem mnuStart;
		internal ToolStripSeparator toolStripSeparator3;
		internal ToolStripMenuItem mnuHalt;
		internal ToolStripMenuItem mnuResume;
		internal ToolStripSeparator toolStripSeparator6;
		internal ToolStripMenuItem mnuContStart;
		internal ToolStripMenuItem mnuAnalysis;
		internal ToolStripMenuItem mnuEdit;
		internal ToolStripMenuItem mnuPaste;
		internal ToolStripSeparator toolStripSeparator7;
		internal ToolStripMenuItem mnuCopy1;
		internal ToolStripMenuItem mnuCopy1a;
		internal ToolStripMenuItem mnuCopy1b;
		internal ToolStripMenuItem mnuCopy1c;
		internal ToolStripMenuItem mnuCopy1d;
		internal ToolStripMenuItem mnuCopy2;
		internal ToolStripMenuItem mnuCopy2a;
		internal ToolStripMenuItem mnuCopy2b;
		internal ToolStripMenuItem mnuCopy2c;
		internal ToolStripMenuItem mnuCopy2d;
		internal ToolStripMenuItem mnuCopy3;
		internal ToolStripMenuItem mnuCopy4;
		internal ToolStripSeparator toolStripSeparator13;
		internal ToolStripMenuItem mnuEditStart;
		internal ToolStripMenuItem mnuEditStart0;
		internal ToolStripMenuItem mnuEditStart1;
		internal ToolStripMenuItem mnuEditStart2;
		internal ToolStripMenuItem mnuEditStop;
		internal ToolStripMenuItem mnuEditStop0;
		internal ToolStripMenuItem mnuEditStop1;
		internal ToolStripMenuItem mnuView;
		internal ToolStripMenuItem mnuTejun;
		internal ToolStripMenuItem mnuViewReverse;
		internal ToolStripSeparator toolStripSeparator5;
		internal ToolStripMenuItem mnuViewControl;
		internal ToolStripMenuItem mnuViewKifu;
		internal ToolStripMenuItem mnuViewStatusStrip;
		internal ToolStripMenuItem mnuTool;
		internal ToolStripMenuItem mnuOption;
		internal ToolStripMenuItem mnuEngine;
		internal ToolStripSeparator toolStripSeparator9;
		internal ToolStripMenuItem mnuLog;
		internal ToolStripMenuItem mnuContLog;
		internal ToolStripMenuItem mnuAnalysisLog;
		internal ToolStripSeparator toolStripSeparator12;
		internal ToolStripMenuItem mnuSearch;
		internal ToolStripMenuItem mnuRating;
		internal ToolStripMenuItem mnuHelp;
		internal ToolStripMenuItem mnuUsage;
		internal ToolStripMenuItem mnuVersion;
		internal StatusStrip statusStrip;
		internal ToolStripStatusLabel tssMode;
		internal ToolStripStatusLabel tssInfo;
		internal ToolStrip toolStrip;
		internal ToolStripButton tsbStart;
		internal ToolStripSeparator toolStripSeparator4;
		internal ToolStripButton tsbHalt;
		internal ToolStripButton tsbResume;
		internal ToolStripSeparator toolStripSeparator10;
		internal ToolStripButton tsbHint;
		internal ToolStripTextBox tsbHintTime;
		internal ToolStripButton tsbMoveNow;
		internal ToolStripSeparator toolStripSeparator2;
		internal ToolStripButton tsbFirst;
		internal ToolStripButton tsbPrev;
		internal ToolStripButton tsbNext;
		internal ToolStripButton tsbLast;
		internal ToolStripSeparator toolStripSeparator1;
		internal ToolStripButton tsbKifuDB;
		internal ToolStripSeparator toolStripSeparator8;
		internal ToolStripButton tsbBook;
		internal Panel pnlControl;
		internal TabControl tabPanel;
		internal TabPage tabPanel1;
		internal PictureBox picScore;
		internal Label lblTesu;
		internal TextBox txtAve1;
		internal TextBox txtNps1;
		internal TextBox txtCpu1;
		internal TextBox txtHash1;
		internal TextBox txtScore1;
		internal TextBox txtAve0;
		internal TextBox txtNps0;
		internal TextBox txtCpu0;
		internal TextBox txtHash0;
		internal TextBox txtScore0;
		internal Label lblInfo0;
		internal Label lblInfo1;
		internal Label lblAve;
		internal Label lblNps;
		internal Label lblCpu;
		internal Label lblHash;
		internal Label lblScore;
		internal TabPage tabPanel2;
		internal Label lblKifu10;
		internal TextBox txtKifu10;
		internal TextBox txtKifu9;
		internal TextBox txtKifu8;
		internal TextBox txtKifu7;
		internal TextBox txtKifu6;
		internal TextBox txtKifu5;
		internal TextBox txtKifu4;
		internal TextBox txtKifu3;
		internal TextBox txtKifu2;
		internal TextBox txtKifu1;
		internal Label lblKifu9;
		internal Label lblKifu8;
		internal Label lblKifu7;
		internal Label lblKifu6;
		internal Label lblKifu5;
		internal Label lblKifu4;
		internal Label lblKifu3;
		internal Label lblKifu2;
		internal Label lblKifu1;
		internal TextBox txtKifu0;
		internal Label lblKifu0;
		internal GroupBox grpControl;
		internal NumericUpDown nudThread1;
		internal NumericUpDown nudThread0;
		internal Label lblThread;
		internal NumericUpDown nudDepth1;
		internal NumericUpDown nudDepth0;
		internal NumericUpDown nudNode1;
		internal NumericUpDown nudNode0;
		internal ComboBox cboTime1;
		internal ComboBox cboTime0;
		internal Label lblDepth;
		internal Label lblNode;
		internal Label lblTime;
		internal ComboBox cboTeai;
		internal Button btnStart;
		internal Label lblControl1;
		internal Label lblControl0;
		internal ComboBox cboGote;
		internal ComboBox cboSente;
		internal ComboBox cboBook1;
		internal ComboBox cboBook0;
		internal ComboBox cboResign1;
		internal ComboBox cboResign0;
		internal NumericUpDown nudTimeB1;
		internal NumericUpDown nudTimeB0;
		internal NumericUpDown nudTimeA1;
		internal NumericUpDown nudTimeA0;
		internal CheckBox chkPonder1;
		internal CheckBox chkPonder0;
		internal Label lblPonder;
		internal Label lblBook;
		internal Label lblTimeA;
		internal Label lblTimeB;
		internal Label lblResign;
		internal OpenFileDialog openFileDialog;
		internal ToolTip toolTip;
		internal ListBox listKifu;
		internal System.Windows.Forms.Timer Timer;
		internal ImageList imageList;
		internal Label lblContStatus;
		internal Panel pnlBan0;
		internal Panel pnlKoma;
		internal Panel pnlBan;
		internal Panel pnlDai0;
		internal Label lblTimerG;
		internal Panel pnlDai;
		internal PictureBox picImage;
		internal PictureBox picDraw;
		internal Panel pnlBak0;
		internal Label lblTimerS;
		internal ContextMenuStrip contextMenuStrip;
		internal ToolStripMenuItem mnuEditJoseki;
		internal ToolStripMenuItem mnuDelJoseki;
	}
}
