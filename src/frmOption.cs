/*
 * Presents the program's options as a fixed-size dialog with two tabs: one for play and display
 * settings, and one for resource files, fonts and colors. The controls that hold values are
 * internal, so other code in the assembly can load them before showing the form and read them
 * afterward. OK and Cancel only set DialogResult, and nothing in this class saves settings. The
 * handlers only edit controls: file pickers share one OpenFileDialog and write paths to text
 * boxes, font and color pickers write to labels or buttons, and two handlers keep dependent
 * controls enabled. initialize restores most controls to their defaults.
 */
namespace MyBona
{
    using System;
    using System.Windows.Forms;

    public class frmOption : Form
    {
        private System.ComponentModel.IContainer components;
        private FontDialog fontDialog;
        private ColorDialog colorDialog;
        /// <summary>
        /// Shared by the image, sound and book handlers, so each handler sets its own Filter and
        /// clears FileName before showing it.
        /// </summary>
        private OpenFileDialog openFileDialog;
        private ToolTip toolTip;
        private GroupBox grpOutputImage, grpColorLast, grpKomaPath, grpDisplay, grpTimerFont, grpSound, grpImage, grpBookFile;
        private Button btnOK;
        private Button btnCancel;
        private Button btnKomaPath;
        private Button btnOutputImageFont;
        private Button btnSoundPath;
        private Button btnBanPath;
        private Button btnBakPath;
        private Button btnDaiPath;
        private Button btnTimerFont;
        private Label lblJSpeed;
        private Label lblBan;
        private Label lblBak;
        private Label lblDai;
        private Label lblOutputImage2;
        private Label lblYourName;
        private Label lblOutputImage0;
        private Label lblTimeWarning;
        private GroupBox grpKomaMove;
        private Label lblMoveStr;
        private Label lblOutputImage1;
        private Label lblMaxScore;
        private Label lblContGame;
        private Label lblMaxJmember;
        private GroupBox grpThink;
        private Label lblColorTo;
        private Label lblColorFrom;
        private Label lblMaxHash;
        private TabControl tabOption;
        private TabPage tabOption0;
        private TabPage tabOption1;
        private Button btnHelp;
        private Button btnInitialize;
        internal TextBox txtBookFile1;
        internal TextBox txtBookFile0;
        internal RadioButton rbnBookFile1;
        internal RadioButton rbnBookFile0;
        internal TextBox txtKomaPath;
        internal TextBox txtBanPath;
        internal TextBox txtDaiPath;
        internal TextBox txtBakPath;
        internal TextBox txtSoundPath;
        internal TextBox txtOutputImageSize;
        internal CheckBox chkSound;
        /// <summary>
        /// Holds only the font name picked by btnOutputFont_Click.
        /// </summary>
        internal Label lblOutputImageFont;
        /// <summary>
        /// Holds the font name and size joined by a comma, for example "MS UI Gothic,12", as
        /// written by btnTimer_Click.
        /// </summary>
        internal Label lblTimerFont;
        /// <summary>
        /// The chosen color is kept in this button's BackColor rather than in a separate field.
        /// </summary>
        internal Button btnColorTo;
        internal Button btnColorFrom;
        internal TextBox txtYourName;
        internal RadioButton rbnKomaMove2;
        internal RadioButton rbnKomaMove1;
        internal RadioButton rbnKomaMove0;
        /// <summary>
        /// InitializeComponent sets no SelectedIndex on this combo, cboSleepTime or cboMaxHash, so
        /// they stay at -1 until initialize or other code picks an item.
        /// </summary>
        internal ComboBox cboMoveStr;
        internal ComboBox cboSleepTime;
        internal CheckBox chkTimeWarning;
        internal CheckBox chkConfirmBegin;
        /// <summary>
        /// The designer range is 0 to 20. It starts disabled and is enabled only while
        /// chkTimeWarning is checked.
        /// </summary>
        internal NumericUpDown nudTimeWarning;
        /// <summary>
        /// The range is 500 to 5000 in steps of 500. A Value outside its Minimum and Maximum makes
        /// NumericUpDown throw.
        /// </summary>
        internal NumericUpDown nudMaxScore;
        internal NumericUpDown nudContGame;
        internal NumericUpDown nudMaxKifuDBmember;
        internal CheckBox chkNarrowBook;
        internal CheckBox chkStrictTime;
        internal ComboBox cboMaxHash;
        internal Button btnBookFile1;
        internal Button btnBookFile0;

        public frmOption()
        {
            this.InitializeComponent();
        }

        private void btnOutputFont_Click(object sender, EventArgs e)
        {
            // The label changes only when the user confirms with OK; Cancel leaves the previous
            // text.
            if (fontDialog.ShowDialog() == DialogResult.OK)
                this.lblOutputImageFont.Text = fontDialog.Font.Name;
        }

        private void btnTimer_Click(object sender, EventArgs e)
        {
            if (fontDialog.ShowDialog() == DialogResult.OK)
                this.lblTimerFont.Text = fontDialog.Font.Name + "," + fontDialog.Font.Size;
        }

        /// <summary>
        /// Wired to both btnColorFrom and btnColorTo, so sender decides which button receives the
        /// color.
        /// </summary>
        private void select_color(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
                ((Button)sender).BackColor = colorDialog.Color;
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the only picker wrapped in try/catch; any exception from the dialog or
                // the assignments is shown in a message box instead of escaping the handler.
                this.openFileDialog.Filter = "画像ファイル(*.*)|*.*";
                this.openFileDialog.FileName = string.Empty;
                // sender selects which of the four path boxes gets the file. A sender matching
                // none of them leaves every box unchanged.
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (sender == this.btnKomaPath)
                    {
                        this.txtKomaPath.Text = this.openFileDialog.FileName;
                        // Moves the caret to the end so the file name at the tail of a long path
                        // is in view.
                        this.txtKomaPath.SelectionStart = this.txtKomaPath.Text.Length;
                    }
                    else if (sender == this.btnBanPath)
                    {
                        this.txtBanPath.Text = this.openFileDialog.FileName;
                        this.txtBanPath.SelectionStart = this.txtBanPath.Text.Length;
                    }
                    else if (sender == this.btnDaiPath)
                    {
                        this.txtDaiPath.Text = this.openFileDialog.FileName;
                        this.txtDaiPath.SelectionStart = this.txtDaiPath.Text.Length;
                    }
                    else if (sender == this.btnBakPath)
                    {
                        this.txtBakPath.Text = this.openFileDialog.FileName;
                        this.txtBakPath.SelectionStart = this.txtBakPath.Text.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ファイル開く");
            }
        }

        private void btnSound_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "wavファイル(*.wav)|*.wav";
            this.openFileDialog.FileName = string.Empty;
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            this.txtSoundPath.Text = this.openFileDialog.FileName;
            this.txtSoundPath.SelectionStart = this.txtSoundPath.Text.Length;
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "定跡ファイル(*.*)|*.*";
            this.openFileDialog.FileName = string.Empty;
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            if (sender == this.btnBookFile0)
            {
                this.txtBookFile0.Text = this.openFileDialog.FileName;
                this.txtBookFile0.SelectionStart = this.txtBookFile0.Text.Length;
            }
            else
            {
                // A sender that is neither book button returns without writing anything.
                if (sender != this.btnBookFile1)
                    return;
                this.txtBookFile1.Text = this.openFileDialog.FileName;
                this.txtBookFile1.SelectionStart = this.txtBookFile1.Text.Length;
            }
        }

        private void chkTimeWarning_CheckedChanged(object sender, EventArgs e)
        {
            // The label and the up-down follow the check box together. Because the designer starts
            // all three off, they stay consistent from the first display.
            this.lblTimeWarning.Enabled = this.nudTimeWarning.Enabled = this.chkTimeWarning.Checked;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string text = "[リソース]\n\n○ [駒画像ファイル]、[画像ファイル]、[駒音ファイル]を初期状態から変更するには、\nヘルプの通り別途ダウンロードした後、[...]ボタンでそのファイルを指定してください。\n初期状態に戻すには、それぞれのテキストボックスの文字を消去してください。\n○ 画像ファイルと音声ファイルは自作の素材を利用することもできます。\n〇 [定跡ファイル]は[Bonanza定跡]のときはBonanza付属のbook.bin、\n[やねうら大定跡]のときは別途ダウンロードしたファイルを指定してください。\n○ フォント、色を初期状態から変更するには、それぞれ[...]ボタンで指定してください。";
            MessageBox.Show(text, this.Text);
        }

        private void btnInitialize_Click(object sender, EventArgs e)
        {
            // Every control is reset only after the user chooses OK; Cancel leaves all values as
            // they are.
            if (MessageBox.Show("すべての設定を初期化します。", this.Text, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            this.initialize();
        }

        internal void initialize()
        {
            // Setting Checked on a radio button clears its siblings in the same group box.
            this.rbnKomaMove1.Checked = true;
            this.chkStrictTime.Checked = true;
            this.chkNarrowBook.Checked = false;
            // Index 0 is "1", index 1 of cboMoveStr is "KIF形式", and index 2 of cboSleepTime is
            // "0.5", going by the item lists in InitializeComponent.
            this.cboMaxHash.SelectedIndex = 0;
            this.cboMoveStr.SelectedIndex = 1;
            // When this changes the state, it raises chkTimeWarning_CheckedChanged, which disables
            // nudTimeWarning and its label again.
            this.chkTimeWarning.Checked = false;
            this.nudTimeWarning.Value = 5;
            this.chkConfirmBegin.Checked = true;
            this.txtYourName.Text = "あなた";
            this.cboSleepTime.SelectedIndex = 2;
            // Each assigned value lies inside its control's designer range: 1000 in 500–5000, 3 in
            // 1–1000 and 10 in 1–20.
            this.nudMaxScore.Value = 1000;
            this.nudContGame.Value = 3;
            this.nudMaxKifuDBmember.Value = 10;
            // Empty paths correspond to the initial state that the help text describes for the
            // image and sound files.
            this.txtKomaPath.Text = this.txtBanPath.Text = this.txtDaiPath.Text = this.txtBakPath.Text = this.txtSoundPath.Text = string.Empty;
            this.txtBookFile0.Text = "book.bin";
            this.txtBookFile1.Text = "yaneura_book1.db";
            // The font labels, the color buttons and the Bonanza/yaneura radio choice are not
            // assigned here and keep their current values.
            this.chkSound.Checked = false;
            this.txtOutputImageSize.Text = "270";
        }

        /// <summary>
        /// Hooked only to rbnBookFile0, yet it covers both buttons: the two share a group box, so
        /// any change in the choice changes rbnBookFile0. Each text box and browse button is
        /// enabled only while its own radio button is checked.
        /// </summary>
        private void rbnBookFile_CheckedChanged(object sender, EventArgs e)
        {
            this.txtBookFile0.Enabled = this.btnBookFile0.Enabled = this.rbnBookFile0.Checked;
            this.txtBookFile1.Enabled = this.btnBookFile1.Enabled = this.rbnBookFile1.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls, wires the handlers, and suspends layout until every
        /// property is set. The ToolTip is registered with components so that Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOutputImageFont = new System.Windows.Forms.Button();
            this.grpOutputImage = new System.Windows.Forms.GroupBox();
            this.txtOutputImageSize = new System.Windows.Forms.TextBox();
            this.lblOutputImage1 = new System.Windows.Forms.Label();
            this.lblOutputImage0 = new System.Windows.Forms.Label();
            this.lblOutputImage2 = new System.Windows.Forms.Label();
            this.lblOutputImageFont = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.grpColorLast = new System.Windows.Forms.GroupBox();
            this.btnColorFrom = new System.Windows.Forms.Button();
            this.lblColorTo = new System.Windows.Forms.Label();
            this.lblColorFrom = new System.Windows.Forms.Label();
            this.btnColorTo = new System.Windows.Forms.Button();
            this.txtYourName = new System.Windows.Forms.TextBox();
            this.grpDisplay = new System.Windows.Forms.GroupBox();
            this.nudMaxKifuDBmember = new System.Windows.Forms.NumericUpDown();
            this.lblMaxJmember = new System.Windows.Forms.Label();
            this.nudContGame = new System.Windows.Forms.NumericUpDown();
            this.lblContGame = new System.Windows.Forms.Label();
            this.nudMaxScore = new System.Windows.Forms.NumericUpDown();
            this.lblMaxScore = new System.Windows.Forms.Label();
            this.cboMoveStr = new System.Windows.Forms.ComboBox();
            this.lblMoveStr = new System.Windows.Forms.Label();
            this.nudTimeWarning = new System.Windows.Forms.NumericUpDown();
            this.chkTimeWarning = new System.Windows.Forms.CheckBox();
            this.lblYourName = new System.Windows.Forms.Label();
            this.lblTimeWarning = new System.Windows.Forms.Label();
            this.lblJSpeed = new System.Windows.Forms.Label();
            this.cboSleepTime = new System.Windows.Forms.ComboBox();
            this.chkConfirmBegin = new System.Windows.Forms.CheckBox();
            this.cboMaxHash = new System.Windows.Forms.ComboBox();
            this.lblMaxHash = new System.Windows.Forms.Label();
            this.grpTimerFont = new System.Windows.Forms.GroupBox();
            this.lblTimerFont = new System.Windows.Forms.Label();
            this.btnTimerFont = new System.Windows.Forms.Button();
            this.grpSound = new System.Windows.Forms.GroupBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.txtSoundPath = new System.Windows.Forms.TextBox();
            this.btnSoundPath = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpKomaPath = new System.Windows.Forms.GroupBox();
            this.txtKomaPath = new System.Windows.Forms.TextBox();
            this.btnKomaPath = new System.Windows.Forms.Button();
            this.grpImage = new System.Windows.Forms.GroupBox();
            this.lblBak = new System.Windows.Forms.Label();
            this.txtBakPath = new System.Windows.Forms.TextBox();
            this.lblDai = new System.Windows.Forms.Label();
            this.txtDaiPath = new System.Windows.Forms.TextBox();
            this.btnBakPath = new System.Windows.Forms.Button();
            this.lblBan = new System.Windows.Forms.Label();
            this.btnDaiPath = new System.Windows.Forms.Button();
            this.txtBanPath = new System.Windows.Forms.TextBox();
            this.btnBanPath = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpKomaMove = new System.Windows.Forms.GroupBox();
            this.rbnKomaMove2 = new System.Windows.Forms.RadioButton();
            this.rbnKomaMove1 = new System.Windows.Forms.RadioButton();
            this.rbnKomaMove0 = new System.Windows.Forms.RadioButton();
            this.grpThink = new System.Windows.Forms.GroupBox();
            this.chkNarrowBook = new System.Windows.Forms.CheckBox();
            this.chkStrictTime = new System.Windows.Forms.CheckBox();
            this.tabOption = new System.Windows.Forms.TabControl();
            this.tabOption0 = new System.Windows.Forms.TabPage();
            this.tabOption1 = new System.Windows.Forms.TabPage();
            this.grpBookFile = new System.Windows.Forms.GroupBox();
            this.btnBookFile1 = new System.Windows.Forms.Button();
            this.btnBookFile0 = new System.Windows.Forms.Button();
            this.txtBookFile1 = new System.Windows.Forms.TextBox();
            this.txtBookFile0 = new System.Windows.Forms.TextBox();
            this.rbnBookFile1 = new System.Windows.Forms.RadioButton();
            this.rbnBookFile0 = new System.Windows.Forms.RadioButton();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.grpOutputImage.SuspendLayout();
            this.grpColorLast.SuspendLayout();
            this.grpDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxKifuDBmember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContGame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWarning)).BeginInit();
            this.grpTimerFont.SuspendLayout();
            this.grpSound.SuspendLayout();
            this.grpKomaPath.SuspendLayout();
            this.grpImage.SuspendLayout();
            this.grpKomaMove.SuspendLayout();
            this.grpThink.SuspendLayout();
            this.tabOption.SuspendLayout();
            this.tabOption0.SuspendLayout();
            this.tabOption1.SuspendLayout();
            this.grpBookFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(129, 439);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOutputImageFont
            // 
            this.btnOutputImageFont.Location = new System.Drawing.Point(237, 51);
            this.btnOutputImageFont.Name = "btnOutputImageFont";
            this.btnOutputImageFont.Size = new System.Drawing.Size(33, 28);
            this.btnOutputImageFont.TabIndex = 5;
            this.btnOutputImageFont.Text = "...";
            this.btnOutputImageFont.UseVisualStyleBackColor = true;
            this.btnOutputImageFont.Click += new System.EventHandler(this.btnOutputFont_Click);
            // 
            // grpOutputImage
            // 
            this.grpOutputImage.Controls.Add(this.txtOutputImageSize);
            this.grpOutputImage.Controls.Add(this.lblOutputImage1);
            this.grpOutputImage.Controls.Add(this.lblOutputImage0);
            this.grpOutputImage.Controls.Add(this.lblOutputImage2);
            this.grpOutputImage.Controls.Add(this.lblOutputImageFont);
            this.grpOutputImage.Controls.Add(this.btnOutputImageFont);
            this.grpOutputImage.Location = new System.Drawing.Point(350, 80);
            this.grpOutputImage.Name = "grpOutputImage";
            this.grpOutputImage.Size = new System.Drawing.Size(281, 93);
            this.grpOutputImage.TabIndex = 5;
            this.grpOutputImage.TabStop = false;
            this.grpOutputImage.Text = "局面画像ファイル";
            // 
            // txtOutputImageSize
            // 
            this.txtOutputImageSize.Location = new System.Drawing.Point(71, 25);
            this.txtOutputImageSize.Name = "txtOutputImageSize";
            this.txtOutputImageSize.Size = new System.Drawing.Size(50, 22);
            this.txtOutputImageSize.TabIndex = 1;
            this.txtOutputImageSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.txtOutputImageSize, "[ファイル][局面画像の保存]の\r\n画像サイズ(縦横同じ)");
            // 
            // lblOutputImage1
            // 
            this.lblOutputImage1.AutoSize = true;
            this.lblOutputImage1.Location = new System.Drawing.Point(129, 28);
            this.lblOutputImage1.Name = "lblOutputImage1";
            this.lblOutputImage1.Size = new System.Drawing.Size(52, 15);
            this.lblOutputImage1.TabIndex = 2;
            this.lblOutputImage1.Text = "ピクセル";
            // 
            // lblOutputImage0
            // 
            this.lblOutputImage0.AutoSize = true;
            this.lblOutputImage0.Location = new System.Drawing.Point(18, 28);
            this.lblOutputImage0.Name = "lblOutputImage0";
            this.lblOutputImage0.Size = new System.Drawing.Size(43, 15);
            this.lblOutputImage0.TabIndex = 0;
            this.lblOutputImage0.Text = "大きさ";
            // 
            // lblOutputImage2
            // 
            this.lblOutputImage2.AutoSize = true;
            this.lblOutputImage2.Location = new System.Drawing.Point(14, 57);
            this.lblOutputImage2.Name = "lblOutputImage2";
            this.lblOutputImage2.Size = new System.Drawing.Size(49, 15);
            this.lblOutputImage2.TabIndex = 3;
            this.lblOutputImage2.Text = "フォント";
            // 
            // lblOutputImageFont
            // 
            this.lblOutputImageFont.BackColor = System.Drawing.SystemColors.Window;
            this.lblOutputImageFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutputImageFont.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOutputImageFont.Location = new System.Drawing.Point(71, 54);
            this.lblOutputImageFont.Name = "lblOutputImageFont";
            this.lblOutputImageFont.Size = new System.Drawing.Size(164, 23);
            this.lblOutputImageFont.TabIndex = 4;
            this.lblOutputImageFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fontDialog
            // 
            this.fontDialog.AllowVerticalFonts = false;
            this.fontDialog.ShowEffects = false;
            // 
            // grpColorLast
            // 
            this.grpColorLast.Controls.Add(this.btnColorFrom);
            this.grpColorLast.Controls.Add(this.lblColorTo);
            this.grpColorLast.Controls.Add(this.lblColorFrom);
            this.grpColorLast.Controls.Add(this.btnColorTo);
            this.grpColorLast.Location = new System.Drawing.Point(350, 177);
            this.grpColorLast.Name = "grpColorLast";
            this.grpColorLast.Size = new System.Drawing.Size(281, 57);
            this.grpColorLast.TabIndex = 6;
            this.grpColorLast.TabStop = false;
            this.grpColorLast.Text = "背景色";
            // 
            // btnColorFrom
            // 
            this.btnColorFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorFrom.Location = new System.Drawing.Point(88, 21);
            this.btnColorFrom.Name = "btnColorFrom";
            this.btnColorFrom.Size = new System.Drawing.Size(38, 25);
            this.btnColorFrom.TabIndex = 1;
            this.btnColorFrom.Text = "...";
            this.btnColorFrom.UseVisualStyleBackColor = true;
            this.btnColorFrom.Click += new System.EventHandler(this.select_color);
            // 
            // lblColorTo
            // 
            this.lblColorTo.AutoSize = true;
            this.lblColorTo.Location = new System.Drawing.Point(147, 26);
            this.lblColorTo.Name = "lblColorTo";
            this.lblColorTo.Size = new System.Drawing.Size(52, 15);
            this.lblColorTo.TabIndex = 2;
            this.lblColorTo.Text = "移動先";
            // 
            // lblColorFrom
            // 
            this.lblColorFrom.AutoSize = true;
            this.lblColorFrom.Location = new System.Drawing.Point(34, 26);
            this.lblColorFrom.Name = "lblColorFrom";
            this.lblColorFrom.Size = new System.Drawing.Size(52, 15);
            this.lblColorFrom.TabIndex = 0;
            this.lblColorFrom.Text = "移動元";
            // 
            // btnColorTo
            // 
            this.btnColorTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorTo.Location = new System.Drawing.Point(201, 21);
            this.btnColorTo.Name = "btnColorTo";
            this.btnColorTo.Size = new System.Drawing.Size(38, 25);
            this.btnColorTo.TabIndex = 3;
            this.btnColorTo.Text = "...";
            this.btnColorTo.UseVisualStyleBackColor = true;
            this.btnColorTo.Click += new System.EventHandler(this.select_color);
            // 
            // txtYourName
            // 
            this.txtYourName.Location = new System.Drawing.Point(115, 132);
            this.txtYourName.Name = "txtYourName";
            this.txtYourName.Size = new System.Drawing.Size(117, 22);
            this.txtYourName.TabIndex = 7;
            this.txtYourName.Text = "あなた";
            this.toolTip.SetToolTip(this.txtYourName, "人間の対局者名");
            // 
            // grpDisplay
            // 
            this.grpDisplay.Controls.Add(this.nudMaxKifuDBmember);
            this.grpDisplay.Controls.Add(this.lblMaxJmember);
            this.grpDisplay.Controls.Add(this.nudContGame);
            this.grpDisplay.Controls.Add(this.lblContGame);
            this.grpDisplay.Controls.Add(this.nudMaxScore);
            this.grpDisplay.Controls.Add(this.lblMaxScore);
            this.grpDisplay.Controls.Add(this.cboMoveStr);
            this.grpDisplay.Controls.Add(this.lblMoveStr);
            this.grpDisplay.Controls.Add(this.nudTimeWarning);
            this.grpDisplay.Controls.Add(this.chkTimeWarning);
            this.grpDisplay.Controls.Add(this.txtYourName);
            this.grpDisplay.Controls.Add(this.lblYourName);
            this.grpDisplay.Controls.Add(this.lblTimeWarning);
            this.grpDisplay.Controls.Add(this.lblJSpeed);
            this.grpDisplay.Controls.Add(this.cboSleepTime);
            this.grpDisplay.Controls.Add(this.chkConfirmBegin);
            this.grpDisplay.Location = new System.Drawing.Point(297, 9);
            this.grpDisplay.Name = "grpDisplay";
            this.grpDisplay.Size = new System.Drawing.Size(261, 282);
            this.grpDisplay.TabIndex = 2;
            this.grpDisplay.TabStop = false;
            this.grpDisplay.Text = "全般";
            // 
            // nudMaxKifuDBmember
            // 
            this.nudMaxKifuDBmember.Location = new System.Drawing.Point(167, 246);
            this.nudMaxKifuDBmember.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudMaxKifuDBmember.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxKifuDBmember.Name = "nudMaxKifuDBmember";
            this.nudMaxKifuDBmember.Size = new System.Drawing.Size(66, 22);
            this.nudMaxKifuDBmember.TabIndex = 15;
            this.nudMaxKifuDBmember.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.nudMaxKifuDBmember, "棋譜DBの対局者リストに表示する人数");
            this.nudMaxKifuDBmember.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblMaxJmember
            // 
            this.lblMaxJmember.AutoSize = true;
            this.lblMaxJmember.Location = new System.Drawing.Point(16, 249);
            this.lblMaxJmember.Name = "lblMaxJmember";
            this.lblMaxJmember.Size = new System.Drawing.Size(130, 15);
            this.lblMaxJmember.TabIndex = 14;
            this.lblMaxJmember.Text = "棋譜DBリストの人数";
            // 
            // nudContGame
            // 
            this.nudContGame.Location = new System.Drawing.Point(167, 220);
            this.nudContGame.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudContGame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudContGame.Name = "nudContGame";
            this.nudContGame.Size = new System.Drawing.Size(66, 22);
            this.nudContGame.TabIndex = 13;
            this.nudContGame.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.nudContGame, "連続対局の対局数");
            this.nudContGame.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblContGame
            // 
            this.lblContGame.AutoSize = true;
            this.lblContGame.Location = new System.Drawing.Point(71, 222);
            this.lblContGame.Name = "lblContGame";
            this.lblContGame.Size = new System.Drawing.Size(82, 15);
            this.lblContGame.TabIndex = 12;
            this.lblContGame.Text = "連続対局数";
            // 
            // nudMaxScore
            // 
            this.nudMaxScore.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudMaxScore.Location = new System.Drawing.Point(167, 194);
            this.nudMaxScore.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudMaxScore.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudMaxScore.Name = "nudMaxScore";
            this.nudMaxScore.Size = new System.Drawing.Size(66, 22);
            this.nudMaxScore.TabIndex = 11;
            this.nudMaxScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.nudMaxScore, "スコアグラフの縦軸最大値");
            this.nudMaxScore.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblMaxScore
            // 
            this.lblMaxScore.AutoSize = true;
            this.lblMaxScore.Location = new System.Drawing.Point(32, 198);
            this.lblMaxScore.Name = "lblMaxScore";
            this.lblMaxScore.Size = new System.Drawing.Size(116, 15);
            this.lblMaxScore.TabIndex = 10;
            this.lblMaxScore.Text = "スコアグラフ最大値";
            // 
            // cboMoveStr
            // 
            this.cboMoveStr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoveStr.FormattingEnabled = true;
            this.cboMoveStr.Items.AddRange(new object[] {
            "CSA形式",
            "KIF形式",
            "KI2形式"});
            this.cboMoveStr.Location = new System.Drawing.Point(127, 20);
            this.cboMoveStr.Name = "cboMoveStr";
            this.cboMoveStr.Size = new System.Drawing.Size(107, 23);
            this.cboMoveStr.TabIndex = 1;
            this.toolTip.SetToolTip(this.cboMoveStr, "指し手の表現方法を選択します。ここの設定が、棋譜リストと\r\nステータスバー(=読み手順ウィンドウ、読み手順コピー)に適用されます。");
            // 
            // lblMoveStr
            // 
            this.lblMoveStr.AutoSize = true;
            this.lblMoveStr.Location = new System.Drawing.Point(23, 25);
            this.lblMoveStr.Name = "lblMoveStr";
            this.lblMoveStr.Size = new System.Drawing.Size(78, 15);
            this.lblMoveStr.TabIndex = 0;
            this.lblMoveStr.Text = "指し手表現";
            // 
            // nudTimeWarning
            // 
            this.nudTimeWarning.Enabled = false;
            this.nudTimeWarning.Location = new System.Drawing.Point(168, 75);
            this.nudTimeWarning.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudTimeWarning.Name = "nudTimeWarning";
            this.nudTimeWarning.Size = new System.Drawing.Size(66, 22);
            this.nudTimeWarning.TabIndex = 4;
            this.nudTimeWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.nudTimeWarning, "残り時間がこれ以下になると時計が赤になりビープ音が鳴ります");
            this.nudTimeWarning.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // chkTimeWarning
            // 
            this.chkTimeWarning.AutoSize = true;
            this.chkTimeWarning.Location = new System.Drawing.Point(18, 54);
            this.chkTimeWarning.Name = "chkTimeWarning";
            this.chkTimeWarning.Size = new System.Drawing.Size(196, 19);
            this.chkTimeWarning.TabIndex = 2;
            this.chkTimeWarning.Text = "人間に制限時間を設定する";
            this.toolTip.SetToolTip(this.chkTimeWarning, "人間の対局者に制限時間を設定します");
            this.chkTimeWarning.UseVisualStyleBackColor = true;
            this.chkTimeWarning.CheckedChanged += new System.EventHandler(this.chkTimeWarning_CheckedChanged);
            // 
            // lblYourName
            // 
            this.lblYourName.AutoSize = true;
            this.lblYourName.Location = new System.Drawing.Point(22, 136);
            this.lblYourName.Name = "lblYourName";
            this.lblYourName.Size = new System.Drawing.Size(86, 15);
            this.lblYourName.TabIndex = 6;
            this.lblYourName.Text = "あなたの名前";
            // 
            // lblTimeWarning
            // 
            this.lblTimeWarning.AutoSize = true;
            this.lblTimeWarning.Enabled = false;
            this.lblTimeWarning.Location = new System.Drawing.Point(61, 78);
            this.lblTimeWarning.Name = "lblTimeWarning";
            this.lblTimeWarning.Size = new System.Drawing.Size(92, 15);
            this.lblTimeWarning.TabIndex = 3;
            this.lblTimeWarning.Text = "警告時間[秒]";
            // 
            // lblJSpeed
            // 
            this.lblJSpeed.AutoSize = true;
            this.lblJSpeed.Location = new System.Drawing.Point(31, 170);
            this.lblJSpeed.Name = "lblJSpeed";
            this.lblJSpeed.Size = new System.Drawing.Size(118, 15);
            this.lblJSpeed.TabIndex = 8;
            this.lblJSpeed.Text = "着手待ち時間[秒]";
            // 
            // cboSleepTime
            // 
            this.cboSleepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSleepTime.FormattingEnabled = true;
            this.cboSleepTime.Items.AddRange(new object[] {
            "0",
            "0.2",
            "0.5",
            "1",
            "2"});
            this.cboSleepTime.Location = new System.Drawing.Point(168, 165);
            this.cboSleepTime.Name = "cboSleepTime";
            this.cboSleepTime.Size = new System.Drawing.Size(66, 23);
            this.cboSleepTime.TabIndex = 9;
            this.toolTip.SetToolTip(this.cboSleepTime, "コンピュータが着手するときの待ち時間\r\n定跡や詰みが速すぎるのを防ぐため");
            // 
            // chkConfirmBegin
            // 
            this.chkConfirmBegin.AutoSize = true;
            this.chkConfirmBegin.Checked = true;
            this.chkConfirmBegin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConfirmBegin.Location = new System.Drawing.Point(18, 108);
            this.chkConfirmBegin.Name = "chkConfirmBegin";
            this.chkConfirmBegin.Size = new System.Drawing.Size(192, 19);
            this.chkConfirmBegin.TabIndex = 5;
            this.chkConfirmBegin.Text = "対局開始/再開を確認する";
            this.toolTip.SetToolTip(this.chkConfirmBegin, "対局開始/再開時に確認メッセージを出します");
            this.chkConfirmBegin.UseVisualStyleBackColor = true;
            // 
            // cboMaxHash
            // 
            this.cboMaxHash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaxHash.FormattingEnabled = true;
            this.cboMaxHash.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
            this.cboMaxHash.Location = new System.Drawing.Point(146, 79);
            this.cboMaxHash.Name = "cboMaxHash";
            this.cboMaxHash.Size = new System.Drawing.Size(66, 23);
            this.cboMaxHash.TabIndex = 3;
            this.toolTip.SetToolTip(this.cboMaxHash, "ハッシュメモリーの最大値\r\n実装メモリー以下にして下さい");
            // 
            // lblMaxHash
            // 
            this.lblMaxHash.AutoSize = true;
            this.lblMaxHash.Location = new System.Drawing.Point(11, 83);
            this.lblMaxHash.Name = "lblMaxHash";
            this.lblMaxHash.Size = new System.Drawing.Size(126, 15);
            this.lblMaxHash.TabIndex = 2;
            this.lblMaxHash.Text = "ハッシュ最大値[GB]";
            // 
            // grpTimerFont
            // 
            this.grpTimerFont.Controls.Add(this.lblTimerFont);
            this.grpTimerFont.Controls.Add(this.btnTimerFont);
            this.grpTimerFont.Location = new System.Drawing.Point(350, 12);
            this.grpTimerFont.Name = "grpTimerFont";
            this.grpTimerFont.Size = new System.Drawing.Size(281, 63);
            this.grpTimerFont.TabIndex = 4;
            this.grpTimerFont.TabStop = false;
            this.grpTimerFont.Text = "時計のフォント,サイズ";
            // 
            // lblTimerFont
            // 
            this.lblTimerFont.BackColor = System.Drawing.SystemColors.Window;
            this.lblTimerFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTimerFont.Font = new System.Drawing.Font("MS UI Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimerFont.Location = new System.Drawing.Point(14, 26);
            this.lblTimerFont.Name = "lblTimerFont";
            this.lblTimerFont.Size = new System.Drawing.Size(221, 23);
            this.lblTimerFont.TabIndex = 0;
            this.lblTimerFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTimerFont
            // 
            this.btnTimerFont.Location = new System.Drawing.Point(237, 23);
            this.btnTimerFont.Name = "btnTimerFont";
            this.btnTimerFont.Size = new System.Drawing.Size(33, 28);
            this.btnTimerFont.TabIndex = 1;
            this.btnTimerFont.Text = "...";
            this.btnTimerFont.UseVisualStyleBackColor = true;
            this.btnTimerFont.Click += new System.EventHandler(this.btnTimer_Click);
            // 
            // grpSound
            // 
            this.grpSound.Controls.Add(this.chkSound);
            this.grpSound.Controls.Add(this.txtSoundPath);
            this.grpSound.Controls.Add(this.btnSoundPath);
            this.grpSound.Location = new System.Drawing.Point(13, 206);
            this.grpSound.Name = "grpSound";
            this.grpSound.Size = new System.Drawing.Size(320, 80);
            this.grpSound.TabIndex = 2;
            this.grpSound.TabStop = false;
            this.grpSound.Text = "駒音ファイル";
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.Location = new System.Drawing.Point(23, 53);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(80, 19);
            this.chkSound.TabIndex = 2;
            this.chkSound.Text = "駒音ON";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // txtSoundPath
            // 
            this.txtSoundPath.Location = new System.Drawing.Point(13, 24);
            this.txtSoundPath.Name = "txtSoundPath";
            this.txtSoundPath.Size = new System.Drawing.Size(261, 22);
            this.txtSoundPath.TabIndex = 0;
            // 
            // btnSoundPath
            // 
            this.btnSoundPath.Location = new System.Drawing.Point(278, 23);
            this.btnSoundPath.Name = "btnSoundPath";
            this.btnSoundPath.Size = new System.Drawing.Size(33, 28);
            this.btnSoundPath.TabIndex = 1;
            this.btnSoundPath.Text = "...";
            this.btnSoundPath.UseVisualStyleBackColor = true;
            this.btnSoundPath.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // grpKomaPath
            // 
            this.grpKomaPath.Controls.Add(this.txtKomaPath);
            this.grpKomaPath.Controls.Add(this.btnKomaPath);
            this.grpKomaPath.Location = new System.Drawing.Point(13, 12);
            this.grpKomaPath.Name = "grpKomaPath";
            this.grpKomaPath.Size = new System.Drawing.Size(320, 58);
            this.grpKomaPath.TabIndex = 0;
            this.grpKomaPath.TabStop = false;
            this.grpKomaPath.Text = "駒画像ファイル";
            // 
            // txtKomaPath
            // 
            this.txtKomaPath.Location = new System.Drawing.Point(14, 23);
            this.txtKomaPath.Name = "txtKomaPath";
            this.txtKomaPath.Size = new System.Drawing.Size(260, 22);
            this.txtKomaPath.TabIndex = 0;
            // 
            // btnKomaPath
            // 
            this.btnKomaPath.Location = new System.Drawing.Point(278, 18);
            this.btnKomaPath.Name = "btnKomaPath";
            this.btnKomaPath.Size = new System.Drawing.Size(33, 28);
            this.btnKomaPath.TabIndex = 1;
            this.btnKomaPath.Text = "...";
            this.btnKomaPath.UseVisualStyleBackColor = true;
            this.btnKomaPath.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // grpImage
            // 
            this.grpImage.Controls.Add(this.lblBak);
            this.grpImage.Controls.Add(this.txtBakPath);
            this.grpImage.Controls.Add(this.lblDai);
            this.grpImage.Controls.Add(this.txtDaiPath);
            this.grpImage.Controls.Add(this.btnBakPath);
            this.grpImage.Controls.Add(this.lblBan);
            this.grpImage.Controls.Add(this.btnDaiPath);
            this.grpImage.Controls.Add(this.txtBanPath);
            this.grpImage.Controls.Add(this.btnBanPath);
            this.grpImage.Location = new System.Drawing.Point(13, 80);
            this.grpImage.Name = "grpImage";
            this.grpImage.Size = new System.Drawing.Size(320, 116);
            this.grpImage.TabIndex = 1;
            this.grpImage.TabStop = false;
            this.grpImage.Text = "画像ファイル";
            // 
            // lblBak
            // 
            this.lblBak.AutoSize = true;
            this.lblBak.Location = new System.Drawing.Point(15, 84);
            this.lblBak.Name = "lblBak";
            this.lblBak.Size = new System.Drawing.Size(22, 15);
            this.lblBak.TabIndex = 6;
            this.lblBak.Text = "畳";
            // 
            // txtBakPath
            // 
            this.txtBakPath.Location = new System.Drawing.Point(58, 80);
            this.txtBakPath.Name = "txtBakPath";
            this.txtBakPath.Size = new System.Drawing.Size(217, 22);
            this.txtBakPath.TabIndex = 7;
            // 
            // lblDai
            // 
            this.lblDai.AutoSize = true;
            this.lblDai.Location = new System.Drawing.Point(15, 56);
            this.lblDai.Name = "lblDai";
            this.lblDai.Size = new System.Drawing.Size(37, 15);
            this.lblDai.TabIndex = 3;
            this.lblDai.Text = "駒台";
            // 
            // txtDaiPath
            // 
            this.txtDaiPath.Location = new System.Drawing.Point(58, 53);
            this.txtDaiPath.Name = "txtDaiPath";
            this.txtDaiPath.Size = new System.Drawing.Size(217, 22);
            this.txtDaiPath.TabIndex = 4;
            // 
            // btnBakPath
            // 
            this.btnBakPath.Location = new System.Drawing.Point(278, 78);
            this.btnBakPath.Name = "btnBakPath";
            this.btnBakPath.Size = new System.Drawing.Size(33, 28);
            this.btnBakPath.TabIndex = 8;
            this.btnBakPath.Text = "...";
            this.btnBakPath.UseVisualStyleBackColor = true;
            this.btnBakPath.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lblBan
            // 
            this.lblBan.AutoSize = true;
            this.lblBan.Location = new System.Drawing.Point(15, 28);
            this.lblBan.Name = "lblBan";
            this.lblBan.Size = new System.Drawing.Size(22, 15);
            this.lblBan.TabIndex = 0;
            this.lblBan.Text = "盤";
            // 
            // btnDaiPath
            // 
            this.btnDaiPath.Location = new System.Drawing.Point(278, 48);
            this.btnDaiPath.Name = "btnDaiPath";
            this.btnDaiPath.Size = new System.Drawing.Size(33, 28);
            this.btnDaiPath.TabIndex = 5;
            this.btnDaiPath.Text = "...";
            this.btnDaiPath.UseVisualStyleBackColor = true;
            this.btnDaiPath.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // txtBanPath
            // 
            this.txtBanPath.Location = new System.Drawing.Point(58, 24);
            this.txtBanPath.Name = "txtBanPath";
            this.txtBanPath.Size = new System.Drawing.Size(217, 22);
            this.txtBanPath.TabIndex = 1;
            // 
            // btnBanPath
            // 
            this.btnBanPath.Location = new System.Drawing.Point(278, 19);
            this.btnBanPath.Name = "btnBanPath";
            this.btnBanPath.Size = new System.Drawing.Size(33, 28);
            this.btnBanPath.TabIndex = 2;
            this.btnBanPath.Text = "...";
            this.btnBanPath.UseVisualStyleBackColor = true;
            this.btnBanPath.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // grpKomaMove
            // 
            this.grpKomaMove.Controls.Add(this.rbnKomaMove2);
            this.grpKomaMove.Controls.Add(this.rbnKomaMove1);
            this.grpKomaMove.Controls.Add(this.rbnKomaMove0);
            this.grpKomaMove.Location = new System.Drawing.Point(14, 9);
            this.grpKomaMove.Name = "grpKomaMove";
            this.grpKomaMove.Size = new System.Drawing.Size(261, 99);
            this.grpKomaMove.TabIndex = 0;
            this.grpKomaMove.TabStop = false;
            this.grpKomaMove.Text = "駒の動き方";
            // 
            // rbnKomaMove2
            // 
            this.rbnKomaMove2.AutoSize = true;
            this.rbnKomaMove2.Location = new System.Drawing.Point(22, 70);
            this.rbnKomaMove2.Name = "rbnKomaMove2";
            this.rbnKomaMove2.Size = new System.Drawing.Size(190, 19);
            this.rbnKomaMove2.TabIndex = 2;
            this.rbnKomaMove2.Text = "マウスに最も近いマスの中心";
            this.rbnKomaMove2.UseVisualStyleBackColor = true;
            // 
            // rbnKomaMove1
            // 
            this.rbnKomaMove1.AutoSize = true;
            this.rbnKomaMove1.Checked = true;
            this.rbnKomaMove1.Location = new System.Drawing.Point(22, 45);
            this.rbnKomaMove1.Name = "rbnKomaMove1";
            this.rbnKomaMove1.Size = new System.Drawing.Size(149, 19);
            this.rbnKomaMove1.TabIndex = 1;
            this.rbnKomaMove1.TabStop = true;
            this.rbnKomaMove1.Text = "マウスに合わせて動く";
            this.rbnKomaMove1.UseVisualStyleBackColor = true;
            // 
            // rbnKomaMove0
            // 
            this.rbnKomaMove0.AutoSize = true;
            this.rbnKomaMove0.Location = new System.Drawing.Point(22, 20);
            this.rbnKomaMove0.Name = "rbnKomaMove0";
            this.rbnKomaMove0.Size = new System.Drawing.Size(178, 19);
            this.rbnKomaMove0.TabIndex = 0;
            this.rbnKomaMove0.Text = "移動先をクリックすると動く";
            this.rbnKomaMove0.UseVisualStyleBackColor = true;
            // 
            // grpThink
            // 
            this.grpThink.Controls.Add(this.cboMaxHash);
            this.grpThink.Controls.Add(this.chkNarrowBook);
            this.grpThink.Controls.Add(this.lblMaxHash);
            this.grpThink.Controls.Add(this.chkStrictTime);
            this.grpThink.Location = new System.Drawing.Point(14, 120);
            this.grpThink.Name = "grpThink";
            this.grpThink.Size = new System.Drawing.Size(261, 116);
            this.grpThink.TabIndex = 1;
            this.grpThink.TabStop = false;
            this.grpThink.Text = "思考条件";
            // 
            // chkNarrowBook
            // 
            this.chkNarrowBook.AutoSize = true;
            this.chkNarrowBook.Location = new System.Drawing.Point(14, 53);
            this.chkNarrowBook.Name = "chkNarrowBook";
            this.chkNarrowBook.Size = new System.Drawing.Size(220, 19);
            this.chkNarrowBook.TabIndex = 1;
            this.chkNarrowBook.Text = "頻度の少ない定跡は選択しない";
            this.chkNarrowBook.UseVisualStyleBackColor = true;
            // 
            // chkStrictTime
            // 
            this.chkStrictTime.AutoSize = true;
            this.chkStrictTime.Checked = true;
            this.chkStrictTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStrictTime.Location = new System.Drawing.Point(14, 25);
            this.chkStrictTime.Name = "chkStrictTime";
            this.chkStrictTime.Size = new System.Drawing.Size(119, 19);
            this.chkStrictTime.TabIndex = 0;
            this.chkStrictTime.Text = "思考時間厳守";
            this.chkStrictTime.UseVisualStyleBackColor = true;
            // 
            // tabOption
            // 
            this.tabOption.Controls.Add(this.tabOption0);
            this.tabOption.Controls.Add(this.tabOption1);
            this.tabOption.Location = new System.Drawing.Point(5, 8);
            this.tabOption.Name = "tabOption";
            this.tabOption.SelectedIndex = 0;
            this.tabOption.Size = new System.Drawing.Size(654, 422);
            this.tabOption.TabIndex = 4;
            // 
            // tabOption0
            // 
            this.tabOption0.Controls.Add(this.grpKomaMove);
            this.tabOption0.Controls.Add(this.grpThink);
            this.tabOption0.Controls.Add(this.grpDisplay);
            this.tabOption0.Location = new System.Drawing.Point(4, 25);
            this.tabOption0.Name = "tabOption0";
            this.tabOption0.Padding = new System.Windows.Forms.Padding(3);
            this.tabOption0.Size = new System.Drawing.Size(646, 393);
            this.tabOption0.TabIndex = 0;
            this.tabOption0.Text = "設定";
            this.tabOption0.UseVisualStyleBackColor = true;
            // 
            // tabOption1
            // 
            this.tabOption1.Controls.Add(this.grpBookFile);
            this.tabOption1.Controls.Add(this.grpKomaPath);
            this.tabOption1.Controls.Add(this.grpImage);
            this.tabOption1.Controls.Add(this.grpOutputImage);
            this.tabOption1.Controls.Add(this.grpColorLast);
            this.tabOption1.Controls.Add(this.grpSound);
            this.tabOption1.Controls.Add(this.grpTimerFont);
            this.tabOption1.Location = new System.Drawing.Point(4, 25);
            this.tabOption1.Name = "tabOption1";
            this.tabOption1.Padding = new System.Windows.Forms.Padding(3);
            this.tabOption1.Size = new System.Drawing.Size(646, 393);
            this.tabOption1.TabIndex = 1;
            this.tabOption1.Text = "リソース";
            this.tabOption1.UseVisualStyleBackColor = true;
            // 
            // grpBookFile
            // 
            this.grpBookFile.Controls.Add(this.btnBookFile1);
            this.grpBookFile.Controls.Add(this.btnBookFile0);
            this.grpBookFile.Controls.Add(this.txtBookFile1);
            this.grpBookFile.Controls.Add(this.txtBookFile0);
            this.grpBookFile.Controls.Add(this.rbnBookFile1);
            this.grpBookFile.Controls.Add(this.rbnBookFile0);
            this.grpBookFile.Location = new System.Drawing.Point(13, 297);
            this.grpBookFile.Name = "grpBookFile";
            this.grpBookFile.Size = new System.Drawing.Size(435, 83);
            this.grpBookFile.TabIndex = 3;
            this.grpBookFile.TabStop = false;
            this.grpBookFile.Text = "定跡ファイル";
            // 
            // btnBookFile1
            // 
            this.btnBookFile1.Enabled = false;
            this.btnBookFile1.Location = new System.Drawing.Point(394, 46);
            this.btnBookFile1.Name = "btnBookFile1";
            this.btnBookFile1.Size = new System.Drawing.Size(33, 28);
            this.btnBookFile1.TabIndex = 5;
            this.btnBookFile1.Text = "...";
            this.btnBookFile1.UseVisualStyleBackColor = true;
            this.btnBookFile1.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // btnBookFile0
            // 
            this.btnBookFile0.Location = new System.Drawing.Point(394, 16);
            this.btnBookFile0.Name = "btnBookFile0";
            this.btnBookFile0.Size = new System.Drawing.Size(33, 28);
            this.btnBookFile0.TabIndex = 2;
            this.btnBookFile0.Text = "...";
            this.btnBookFile0.UseVisualStyleBackColor = true;
            this.btnBookFile0.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // txtBookFile1
            // 
            this.txtBookFile1.Enabled = false;
            this.txtBookFile1.Location = new System.Drawing.Point(133, 49);
            this.txtBookFile1.Name = "txtBookFile1";
            this.txtBookFile1.Size = new System.Drawing.Size(260, 22);
            this.txtBookFile1.TabIndex = 4;
            this.txtBookFile1.Text = "yaneura_book1.db";
            // 
            // txtBookFile0
            // 
            this.txtBookFile0.Location = new System.Drawing.Point(133, 21);
            this.txtBookFile0.Name = "txtBookFile0";
            this.txtBookFile0.Size = new System.Drawing.Size(260, 22);
            this.txtBookFile0.TabIndex = 1;
            this.txtBookFile0.Text = "book.bin";
            // 
            // rbnBookFile1
            // 
            this.rbnBookFile1.AutoSize = true;
            this.rbnBookFile1.Location = new System.Drawing.Point(10, 50);
            this.rbnBookFile1.Name = "rbnBookFile1";
            this.rbnBookFile1.Size = new System.Drawing.Size(118, 19);
            this.rbnBookFile1.TabIndex = 3;
            this.rbnBookFile1.Text = "やねうら大定跡";
            this.rbnBookFile1.UseVisualStyleBackColor = true;
            // 
            // rbnBookFile0
            // 
            this.rbnBookFile0.AutoSize = true;
            this.rbnBookFile0.Checked = true;
            this.rbnBookFile0.Location = new System.Drawing.Point(10, 23);
            this.rbnBookFile0.Name = "rbnBookFile0";
            this.rbnBookFile0.Size = new System.Drawing.Size(83, 19);
            this.rbnBookFile0.TabIndex = 0;
            this.rbnBookFile0.TabStop = true;
            this.rbnBookFile0.Text = "Bonanza";
            this.rbnBookFile0.UseVisualStyleBackColor = true;
            this.rbnBookFile0.CheckedChanged += new System.EventHandler(this.rbnBookFile_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(345, 439);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(94, 28);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "ヘルプ";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnInitialize
            // 
            this.btnInitialize.Location = new System.Drawing.Point(447, 439);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(94, 28);
            this.btnInitialize.TabIndex = 3;
            this.btnInitialize.Text = "初期化";
            this.btnInitialize.UseVisualStyleBackColor = true;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // frmOption
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(663, 483);
            this.Controls.Add(this.btnInitialize);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tabOption);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.grpOutputImage.ResumeLayout(false);
            this.grpOutputImage.PerformLayout();
            this.grpColorLast.ResumeLayout(false);
            this.grpColorLast.PerformLayout();
            this.grpDisplay.ResumeLayout(false);
            this.grpDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxKifuDBmember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContGame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeWarning)).EndInit();
            this.grpTimerFont.ResumeLayout(false);
            this.grpSound.ResumeLayout(false);
            this.grpSound.PerformLayout();
            this.grpKomaPath.ResumeLayout(false);
            this.grpKomaPath.PerformLayout();
            this.grpImage.ResumeLayout(false);
            this.grpImage.PerformLayout();
            this.grpKomaMove.ResumeLayout(false);
            this.grpKomaMove.PerformLayout();
            this.grpThink.ResumeLayout(false);
            this.grpThink.PerformLayout();
            this.tabOption.ResumeLayout(false);
            this.tabOption0.ResumeLayout(false);
            this.tabOption1.ResumeLayout(false);
            this.grpBookFile.ResumeLayout(false);
            this.grpBookFile.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
