namespace MyBona {
    partial class frmSearch {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnExec = new System.Windows.Forms.Button();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tssLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblName = new System.Windows.Forms.Label();
            this.grpEndYear = new System.Windows.Forms.GroupBox();
            this.chkEndYear = new System.Windows.Forms.CheckBox();
            this.nudEndYear = new System.Windows.Forms.NumericUpDown();
            this.grpStartYear = new System.Windows.Forms.GroupBox();
            this.chkStartYear = new System.Windows.Forms.CheckBox();
            this.nudStartYear = new System.Windows.Forms.NumericUpDown();
            this.cboMaxRow = new System.Windows.Forms.ComboBox();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lblMaxRow = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkEvent14 = new System.Windows.Forms.CheckBox();
            this.chkEvent0 = new System.Windows.Forms.CheckBox();
            this.chkEvent1 = new System.Windows.Forms.CheckBox();
            this.chkEvent2 = new System.Windows.Forms.CheckBox();
            this.chkEvent3 = new System.Windows.Forms.CheckBox();
            this.chkEvent4 = new System.Windows.Forms.CheckBox();
            this.chkEvent5 = new System.Windows.Forms.CheckBox();
            this.chkEvent6 = new System.Windows.Forms.CheckBox();
            this.chkEvent7 = new System.Windows.Forms.CheckBox();
            this.chkEvent8 = new System.Windows.Forms.CheckBox();
            this.chkEvent9 = new System.Windows.Forms.CheckBox();
            this.chkEvent10 = new System.Windows.Forms.CheckBox();
            this.chkEvent11 = new System.Windows.Forms.CheckBox();
            this.chkEvent12 = new System.Windows.Forms.CheckBox();
            this.chkEvent13 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkType14 = new System.Windows.Forms.CheckBox();
            this.chkType0 = new System.Windows.Forms.CheckBox();
            this.chkType1 = new System.Windows.Forms.CheckBox();
            this.chkType2 = new System.Windows.Forms.CheckBox();
            this.chkType3 = new System.Windows.Forms.CheckBox();
            this.chkType4 = new System.Windows.Forms.CheckBox();
            this.chkType5 = new System.Windows.Forms.CheckBox();
            this.chkType6 = new System.Windows.Forms.CheckBox();
            this.chkType7 = new System.Windows.Forms.CheckBox();
            this.chkType8 = new System.Windows.Forms.CheckBox();
            this.chkType9 = new System.Windows.Forms.CheckBox();
            this.chkType10 = new System.Windows.Forms.CheckBox();
            this.chkType11 = new System.Windows.Forms.CheckBox();
            this.chkType12 = new System.Windows.Forms.CheckBox();
            this.chkType13 = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpEndYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndYear)).BeginInit();
            this.grpStartYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(13, 10);
            this.btnExec.Margin = new System.Windows.Forms.Padding(4);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(93, 29);
            this.btnExec.TabIndex = 0;
            this.btnExec.Text = "検索実行";
            this.toolTip.SetToolTip(this.btnExec, "現在の局面と一致する棋譜を検索します");
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(213, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersWidth = 30;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.Size = new System.Drawing.Size(799, 519);
            this.dataGridView.TabIndex = 5;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabel1,
            this.progressBar,
            this.tssLabel2,
            this.tssLabel3,
            this.tssLabel4});
            this.statusStrip.Location = new System.Drawing.Point(0, 523);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip.Size = new System.Drawing.Size(1012, 26);
            this.statusStrip.TabIndex = 6;
            // 
            // tssLabel1
            // 
            this.tssLabel1.Name = "tssLabel1";
            this.tssLabel1.Size = new System.Drawing.Size(0, 21);
            // 
            // progressBar
            // 
            this.progressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progressBar.Maximum = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(133, 20);
            this.progressBar.Step = 1;
            // 
            // tssLabel2
            // 
            this.tssLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tssLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tssLabel2.Name = "tssLabel2";
            this.tssLabel2.Size = new System.Drawing.Size(4, 21);
            // 
            // tssLabel3
            // 
            this.tssLabel3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tssLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tssLabel3.Name = "tssLabel3";
            this.tssLabel3.Size = new System.Drawing.Size(4, 21);
            // 
            // tssLabel4
            // 
            this.tssLabel4.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tssLabel4.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tssLabel4.Name = "tssLabel4";
            this.tssLabel4.Size = new System.Drawing.Size(4, 21);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(115, 42);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(93, 29);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "ヘルプ";
            this.toolTip.SetToolTip(this.btnHelp, "使い方を説明します");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Location = new System.Drawing.Point(11, 79);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(197, 445);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblName);
            this.tabPage1.Controls.Add(this.grpEndYear);
            this.tabPage1.Controls.Add(this.grpStartYear);
            this.tabPage1.Controls.Add(this.cboMaxRow);
            this.tabPage1.Controls.Add(this.txtName2);
            this.tabPage1.Controls.Add(this.txtName1);
            this.tabPage1.Controls.Add(this.lblMaxRow);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(189, 416);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "対局年";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(29, 186);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(108, 15);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "対局者(2名まで)";
            // 
            // grpEndYear
            // 
            this.grpEndYear.Controls.Add(this.chkEndYear);
            this.grpEndYear.Controls.Add(this.nudEndYear);
            this.grpEndYear.Location = new System.Drawing.Point(11, 88);
            this.grpEndYear.Margin = new System.Windows.Forms.Padding(4);
            this.grpEndYear.Name = "grpEndYear";
            this.grpEndYear.Padding = new System.Windows.Forms.Padding(4);
            this.grpEndYear.Size = new System.Drawing.Size(165, 60);
            this.grpEndYear.TabIndex = 1;
            this.grpEndYear.TabStop = false;
            this.grpEndYear.Text = "終了年";
            // 
            // chkEndYear
            // 
            this.chkEndYear.AutoSize = true;
            this.chkEndYear.Checked = true;
            this.chkEndYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEndYear.Location = new System.Drawing.Point(15, 24);
            this.chkEndYear.Margin = new System.Windows.Forms.Padding(4);
            this.chkEndYear.Name = "chkEndYear";
            this.chkEndYear.Size = new System.Drawing.Size(66, 19);
            this.chkEndYear.TabIndex = 0;
            this.chkEndYear.Text = "すべて";
            this.chkEndYear.UseVisualStyleBackColor = true;
            this.chkEndYear.CheckedChanged += new System.EventHandler(this.chkEndYear_CheckedChanged);
            // 
            // nudEndYear
            // 
            this.nudEndYear.Enabled = false;
            this.nudEndYear.Location = new System.Drawing.Point(89, 22);
            this.nudEndYear.Margin = new System.Windows.Forms.Padding(4);
            this.nudEndYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nudEndYear.Minimum = new decimal(new int[] {
            1600,
            0,
            0,
            0});
            this.nudEndYear.Name = "nudEndYear";
            this.nudEndYear.Size = new System.Drawing.Size(67, 22);
            this.nudEndYear.TabIndex = 1;
            this.nudEndYear.Value = new decimal(new int[] {
            2007,
            0,
            0,
            0});
            // 
            // grpStartYear
            // 
            this.grpStartYear.Controls.Add(this.chkStartYear);
            this.grpStartYear.Controls.Add(this.nudStartYear);
            this.grpStartYear.Location = new System.Drawing.Point(11, 18);
            this.grpStartYear.Margin = new System.Windows.Forms.Padding(4);
            this.grpStartYear.Name = "grpStartYear";
            this.grpStartYear.Padding = new System.Windows.Forms.Padding(4);
            this.grpStartYear.Size = new System.Drawing.Size(165, 60);
            this.grpStartYear.TabIndex = 0;
            this.grpStartYear.TabStop = false;
            this.grpStartYear.Text = "開始年";
            // 
            // chkStartYear
            // 
            this.chkStartYear.AutoSize = true;
            this.chkStartYear.Checked = true;
            this.chkStartYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStartYear.Location = new System.Drawing.Point(15, 24);
            this.chkStartYear.Margin = new System.Windows.Forms.Padding(4);
            this.chkStartYear.Name = "chkStartYear";
            this.chkStartYear.Size = new System.Drawing.Size(66, 19);
            this.chkStartYear.TabIndex = 0;
            this.chkStartYear.Text = "すべて";
            this.chkStartYear.UseVisualStyleBackColor = true;
            this.chkStartYear.CheckedChanged += new System.EventHandler(this.chkStartYear_CheckedChanged);
            // 
            // nudStartYear
            // 
            this.nudStartYear.Enabled = false;
            this.nudStartYear.Location = new System.Drawing.Point(89, 22);
            this.nudStartYear.Margin = new System.Windows.Forms.Padding(4);
            this.nudStartYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nudStartYear.Minimum = new decimal(new int[] {
            1600,
            0,
            0,
            0});
            this.nudStartYear.Name = "nudStartYear";
            this.nudStartYear.Size = new System.Drawing.Size(67, 22);
            this.nudStartYear.TabIndex = 1;
            this.nudStartYear.Value = new decimal(new int[] {
            2007,
            0,
            0,
            0});
            // 
            // cboMaxRow
            // 
            this.cboMaxRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaxRow.FormattingEnabled = true;
            this.cboMaxRow.Items.AddRange(new object[] {
            "全部",
            "10000",
            "3000",
            "1000",
            "300",
            "100",
            "30",
            "10"});
            this.cboMaxRow.Location = new System.Drawing.Point(29, 305);
            this.cboMaxRow.Margin = new System.Windows.Forms.Padding(4);
            this.cboMaxRow.Name = "cboMaxRow";
            this.cboMaxRow.Size = new System.Drawing.Size(89, 23);
            this.cboMaxRow.TabIndex = 6;
            // 
            // txtName2
            // 
            this.txtName2.Location = new System.Drawing.Point(29, 235);
            this.txtName2.Margin = new System.Windows.Forms.Padding(4);
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(111, 22);
            this.txtName2.TabIndex = 4;
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(29, 206);
            this.txtName1.Margin = new System.Windows.Forms.Padding(4);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(111, 22);
            this.txtName1.TabIndex = 3;
            // 
            // lblMaxRow
            // 
            this.lblMaxRow.AutoSize = true;
            this.lblMaxRow.Location = new System.Drawing.Point(29, 286);
            this.lblMaxRow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMaxRow.Name = "lblMaxRow";
            this.lblMaxRow.Size = new System.Drawing.Size(82, 15);
            this.lblMaxRow.TabIndex = 5;
            this.lblMaxRow.Text = "最大表示数";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkEvent14);
            this.tabPage2.Controls.Add(this.chkEvent0);
            this.tabPage2.Controls.Add(this.chkEvent1);
            this.tabPage2.Controls.Add(this.chkEvent2);
            this.tabPage2.Controls.Add(this.chkEvent3);
            this.tabPage2.Controls.Add(this.chkEvent4);
            this.tabPage2.Controls.Add(this.chkEvent5);
            this.tabPage2.Controls.Add(this.chkEvent6);
            this.tabPage2.Controls.Add(this.chkEvent7);
            this.tabPage2.Controls.Add(this.chkEvent8);
            this.tabPage2.Controls.Add(this.chkEvent9);
            this.tabPage2.Controls.Add(this.chkEvent10);
            this.tabPage2.Controls.Add(this.chkEvent11);
            this.tabPage2.Controls.Add(this.chkEvent12);
            this.tabPage2.Controls.Add(this.chkEvent13);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(189, 416);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "棋戦";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkEvent14
            // 
            this.chkEvent14.AutoSize = true;
            this.chkEvent14.Checked = true;
            this.chkEvent14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent14.Enabled = false;
            this.chkEvent14.Location = new System.Drawing.Point(19, 382);
            this.chkEvent14.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent14.Name = "chkEvent14";
            this.chkEvent14.Size = new System.Drawing.Size(67, 19);
            this.chkEvent14.TabIndex = 14;
            this.chkEvent14.Text = "その他";
            this.chkEvent14.UseVisualStyleBackColor = true;
            // 
            // chkEvent0
            // 
            this.chkEvent0.AutoSize = true;
            this.chkEvent0.Checked = true;
            this.chkEvent0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent0.Location = new System.Drawing.Point(19, 21);
            this.chkEvent0.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent0.Name = "chkEvent0";
            this.chkEvent0.Size = new System.Drawing.Size(66, 19);
            this.chkEvent0.TabIndex = 0;
            this.chkEvent0.Text = "すべて";
            this.chkEvent0.UseVisualStyleBackColor = true;
            this.chkEvent0.CheckedChanged += new System.EventHandler(this.chkEvent0_CheckedChanged);
            // 
            // chkEvent1
            // 
            this.chkEvent1.AutoSize = true;
            this.chkEvent1.Checked = true;
            this.chkEvent1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent1.Enabled = false;
            this.chkEvent1.Location = new System.Drawing.Point(19, 58);
            this.chkEvent1.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent1.Name = "chkEvent1";
            this.chkEvent1.Size = new System.Drawing.Size(74, 19);
            this.chkEvent1.TabIndex = 1;
            this.chkEvent1.Text = "竜王戦";
            this.chkEvent1.UseVisualStyleBackColor = true;
            // 
            // chkEvent2
            // 
            this.chkEvent2.AutoSize = true;
            this.chkEvent2.Checked = true;
            this.chkEvent2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent2.Enabled = false;
            this.chkEvent2.Location = new System.Drawing.Point(19, 82);
            this.chkEvent2.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent2.Name = "chkEvent2";
            this.chkEvent2.Size = new System.Drawing.Size(74, 19);
            this.chkEvent2.TabIndex = 2;
            this.chkEvent2.Text = "名人戦";
            this.chkEvent2.UseVisualStyleBackColor = true;
            // 
            // chkEvent3
            // 
            this.chkEvent3.AutoSize = true;
            this.chkEvent3.Checked = true;
            this.chkEvent3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent3.Enabled = false;
            this.chkEvent3.Location = new System.Drawing.Point(19, 108);
            this.chkEvent3.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent3.Name = "chkEvent3";
            this.chkEvent3.Size = new System.Drawing.Size(74, 19);
            this.chkEvent3.TabIndex = 3;
            this.chkEvent3.Text = "順位戦";
            this.chkEvent3.UseVisualStyleBackColor = true;
            // 
            // chkEvent4
            // 
            this.chkEvent4.AutoSize = true;
            this.chkEvent4.Checked = true;
            this.chkEvent4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent4.Enabled = false;
            this.chkEvent4.Location = new System.Drawing.Point(19, 132);
            this.chkEvent4.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent4.Name = "chkEvent4";
            this.chkEvent4.Size = new System.Drawing.Size(74, 19);
            this.chkEvent4.TabIndex = 4;
            this.chkEvent4.Text = "棋聖戦";
            this.chkEvent4.UseVisualStyleBackColor = true;
            // 
            // chkEvent5
            // 
            this.chkEvent5.AutoSize = true;
            this.chkEvent5.Checked = true;
            this.chkEvent5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent5.Enabled = false;
            this.chkEvent5.Location = new System.Drawing.Point(19, 158);
            this.chkEvent5.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent5.Name = "chkEvent5";
            this.chkEvent5.Size = new System.Drawing.Size(74, 19);
            this.chkEvent5.TabIndex = 5;
            this.chkEvent5.Text = "王座戦";
            this.chkEvent5.UseVisualStyleBackColor = true;
            // 
            // chkEvent6
            // 
            this.chkEvent6.AutoSize = true;
            this.chkEvent6.Checked = true;
            this.chkEvent6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent6.Enabled = false;
            this.chkEvent6.Location = new System.Drawing.Point(19, 182);
            this.chkEvent6.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent6.Name = "chkEvent6";
            this.chkEvent6.Size = new System.Drawing.Size(74, 19);
            this.chkEvent6.TabIndex = 6;
            this.chkEvent6.Text = "王位戦";
            this.chkEvent6.UseVisualStyleBackColor = true;
            // 
            // chkEvent7
            // 
            this.chkEvent7.AutoSize = true;
            this.chkEvent7.Checked = true;
            this.chkEvent7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent7.Enabled = false;
            this.chkEvent7.Location = new System.Drawing.Point(19, 208);
            this.chkEvent7.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent7.Name = "chkEvent7";
            this.chkEvent7.Size = new System.Drawing.Size(74, 19);
            this.chkEvent7.TabIndex = 7;
            this.chkEvent7.Text = "棋王戦";
            this.chkEvent7.UseVisualStyleBackColor = true;
            // 
            // chkEvent8
            // 
            this.chkEvent8.AutoSize = true;
            this.chkEvent8.Checked = true;
            this.chkEvent8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent8.Enabled = false;
            this.chkEvent8.Location = new System.Drawing.Point(19, 232);
            this.chkEvent8.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent8.Name = "chkEvent8";
            this.chkEvent8.Size = new System.Drawing.Size(74, 19);
            this.chkEvent8.TabIndex = 8;
            this.chkEvent8.Text = "王将戦";
            this.chkEvent8.UseVisualStyleBackColor = true;
            // 
            // chkEvent9
            // 
            this.chkEvent9.AutoSize = true;
            this.chkEvent9.Checked = true;
            this.chkEvent9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent9.Enabled = false;
            this.chkEvent9.Location = new System.Drawing.Point(19, 258);
            this.chkEvent9.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent9.Name = "chkEvent9";
            this.chkEvent9.Size = new System.Drawing.Size(104, 19);
            this.chkEvent9.TabIndex = 9;
            this.chkEvent9.Text = "朝日オープン";
            this.chkEvent9.UseVisualStyleBackColor = true;
            // 
            // chkEvent10
            // 
            this.chkEvent10.AutoSize = true;
            this.chkEvent10.Checked = true;
            this.chkEvent10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent10.Enabled = false;
            this.chkEvent10.Location = new System.Drawing.Point(19, 282);
            this.chkEvent10.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent10.Name = "chkEvent10";
            this.chkEvent10.Size = new System.Drawing.Size(79, 19);
            this.chkEvent10.TabIndex = 10;
            this.chkEvent10.Text = "ＮＨＫ杯";
            this.chkEvent10.UseVisualStyleBackColor = true;
            // 
            // chkEvent11
            // 
            this.chkEvent11.AutoSize = true;
            this.chkEvent11.Checked = true;
            this.chkEvent11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent11.Enabled = false;
            this.chkEvent11.Location = new System.Drawing.Point(19, 308);
            this.chkEvent11.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent11.Name = "chkEvent11";
            this.chkEvent11.Size = new System.Drawing.Size(89, 19);
            this.chkEvent11.TabIndex = 11;
            this.chkEvent11.Text = "新人王戦";
            this.chkEvent11.UseVisualStyleBackColor = true;
            // 
            // chkEvent12
            // 
            this.chkEvent12.AutoSize = true;
            this.chkEvent12.Checked = true;
            this.chkEvent12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent12.Enabled = false;
            this.chkEvent12.Location = new System.Drawing.Point(19, 332);
            this.chkEvent12.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent12.Name = "chkEvent12";
            this.chkEvent12.Size = new System.Drawing.Size(74, 19);
            this.chkEvent12.TabIndex = 12;
            this.chkEvent12.Text = "銀河戦";
            this.chkEvent12.UseVisualStyleBackColor = true;
            // 
            // chkEvent13
            // 
            this.chkEvent13.AutoSize = true;
            this.chkEvent13.Checked = true;
            this.chkEvent13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEvent13.Enabled = false;
            this.chkEvent13.Location = new System.Drawing.Point(19, 358);
            this.chkEvent13.Margin = new System.Windows.Forms.Padding(4);
            this.chkEvent13.Name = "chkEvent13";
            this.chkEvent13.Size = new System.Drawing.Size(89, 19);
            this.chkEvent13.TabIndex = 13;
            this.chkEvent13.Text = "女流棋戦";
            this.chkEvent13.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chkType14);
            this.tabPage3.Controls.Add(this.chkType0);
            this.tabPage3.Controls.Add(this.chkType1);
            this.tabPage3.Controls.Add(this.chkType2);
            this.tabPage3.Controls.Add(this.chkType3);
            this.tabPage3.Controls.Add(this.chkType4);
            this.tabPage3.Controls.Add(this.chkType5);
            this.tabPage3.Controls.Add(this.chkType6);
            this.tabPage3.Controls.Add(this.chkType7);
            this.tabPage3.Controls.Add(this.chkType8);
            this.tabPage3.Controls.Add(this.chkType9);
            this.tabPage3.Controls.Add(this.chkType10);
            this.tabPage3.Controls.Add(this.chkType11);
            this.tabPage3.Controls.Add(this.chkType12);
            this.tabPage3.Controls.Add(this.chkType13);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(189, 416);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "戦型";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkType14
            // 
            this.chkType14.AutoSize = true;
            this.chkType14.Checked = true;
            this.chkType14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType14.Enabled = false;
            this.chkType14.Location = new System.Drawing.Point(19, 382);
            this.chkType14.Margin = new System.Windows.Forms.Padding(4);
            this.chkType14.Name = "chkType14";
            this.chkType14.Size = new System.Drawing.Size(67, 19);
            this.chkType14.TabIndex = 14;
            this.chkType14.Text = "その他";
            this.chkType14.UseVisualStyleBackColor = true;
            // 
            // chkType0
            // 
            this.chkType0.AutoSize = true;
            this.chkType0.Checked = true;
            this.chkType0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType0.Location = new System.Drawing.Point(19, 21);
            this.chkType0.Margin = new System.Windows.Forms.Padding(4);
            this.chkType0.Name = "chkType0";
            this.chkType0.Size = new System.Drawing.Size(66, 19);
            this.chkType0.TabIndex = 0;
            this.chkType0.Text = "すべて";
            this.chkType0.UseVisualStyleBackColor = true;
            this.chkType0.CheckedChanged += new System.EventHandler(this.chkType0_CheckedChanged);
            // 
            // chkType1
            // 
            this.chkType1.AutoSize = true;
            this.chkType1.Checked = true;
            this.chkType1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType1.Enabled = false;
            this.chkType1.Location = new System.Drawing.Point(19, 58);
            this.chkType1.Margin = new System.Windows.Forms.Padding(4);
            this.chkType1.Name = "chkType1";
            this.chkType1.Size = new System.Drawing.Size(59, 19);
            this.chkType1.TabIndex = 1;
            this.chkType1.Text = "矢倉";
            this.chkType1.UseVisualStyleBackColor = true;
            // 
            // chkType2
            // 
            this.chkType2.AutoSize = true;
            this.chkType2.Checked = true;
            this.chkType2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType2.Enabled = false;
            this.chkType2.Location = new System.Drawing.Point(19, 82);
            this.chkType2.Margin = new System.Windows.Forms.Padding(4);
            this.chkType2.Name = "chkType2";
            this.chkType2.Size = new System.Drawing.Size(83, 19);
            this.chkType2.TabIndex = 2;
            this.chkType2.Text = "横歩取り";
            this.chkType2.UseVisualStyleBackColor = true;
            // 
            // chkType3
            // 
            this.chkType3.AutoSize = true;
            this.chkType3.Checked = true;
            this.chkType3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType3.Enabled = false;
            this.chkType3.Location = new System.Drawing.Point(19, 108);
            this.chkType3.Margin = new System.Windows.Forms.Padding(4);
            this.chkType3.Name = "chkType3";
            this.chkType3.Size = new System.Drawing.Size(80, 19);
            this.chkType3.TabIndex = 3;
            this.chkType3.Text = "相掛かり";
            this.chkType3.UseVisualStyleBackColor = true;
            // 
            // chkType4
            // 
            this.chkType4.AutoSize = true;
            this.chkType4.Checked = true;
            this.chkType4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType4.Enabled = false;
            this.chkType4.Location = new System.Drawing.Point(19, 132);
            this.chkType4.Margin = new System.Windows.Forms.Padding(4);
            this.chkType4.Name = "chkType4";
            this.chkType4.Size = new System.Drawing.Size(81, 19);
            this.chkType4.TabIndex = 4;
            this.chkType4.Text = "角換わり";
            this.chkType4.UseVisualStyleBackColor = true;
            // 
            // chkType5
            // 
            this.chkType5.AutoSize = true;
            this.chkType5.Checked = true;
            this.chkType5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType5.Enabled = false;
            this.chkType5.Location = new System.Drawing.Point(19, 158);
            this.chkType5.Margin = new System.Windows.Forms.Padding(4);
            this.chkType5.Name = "chkType5";
            this.chkType5.Size = new System.Drawing.Size(119, 19);
            this.chkType5.TabIndex = 5;
            this.chkType5.Text = "角交換腰掛銀";
            this.chkType5.UseVisualStyleBackColor = true;
            // 
            // chkType6
            // 
            this.chkType6.AutoSize = true;
            this.chkType6.Checked = true;
            this.chkType6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType6.Enabled = false;
            this.chkType6.Location = new System.Drawing.Point(19, 182);
            this.chkType6.Margin = new System.Windows.Forms.Padding(4);
            this.chkType6.Name = "chkType6";
            this.chkType6.Size = new System.Drawing.Size(89, 19);
            this.chkType6.TabIndex = 6;
            this.chkType6.Text = "四間飛車";
            this.chkType6.UseVisualStyleBackColor = true;
            // 
            // chkType7
            // 
            this.chkType7.AutoSize = true;
            this.chkType7.Checked = true;
            this.chkType7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType7.Enabled = false;
            this.chkType7.Location = new System.Drawing.Point(19, 208);
            this.chkType7.Margin = new System.Windows.Forms.Padding(4);
            this.chkType7.Name = "chkType7";
            this.chkType7.Size = new System.Drawing.Size(89, 19);
            this.chkType7.TabIndex = 7;
            this.chkType7.Text = "三間飛車";
            this.chkType7.UseVisualStyleBackColor = true;
            // 
            // chkType8
            // 
            this.chkType8.AutoSize = true;
            this.chkType8.Checked = true;
            this.chkType8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType8.Enabled = false;
            this.chkType8.Location = new System.Drawing.Point(19, 232);
            this.chkType8.Margin = new System.Windows.Forms.Padding(4);
            this.chkType8.Name = "chkType8";
            this.chkType8.Size = new System.Drawing.Size(74, 19);
            this.chkType8.TabIndex = 8;
            this.chkType8.Text = "中飛車";
            this.chkType8.UseVisualStyleBackColor = true;
            // 
            // chkType9
            // 
            this.chkType9.AutoSize = true;
            this.chkType9.Checked = true;
            this.chkType9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType9.Enabled = false;
            this.chkType9.Location = new System.Drawing.Point(19, 258);
            this.chkType9.Margin = new System.Windows.Forms.Padding(4);
            this.chkType9.Name = "chkType9";
            this.chkType9.Size = new System.Drawing.Size(74, 19);
            this.chkType9.TabIndex = 9;
            this.chkType9.Text = "向飛車";
            this.chkType9.UseVisualStyleBackColor = true;
            // 
            // chkType10
            // 
            this.chkType10.AutoSize = true;
            this.chkType10.Checked = true;
            this.chkType10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType10.Enabled = false;
            this.chkType10.Location = new System.Drawing.Point(19, 282);
            this.chkType10.Margin = new System.Windows.Forms.Padding(4);
            this.chkType10.Name = "chkType10";
            this.chkType10.Size = new System.Drawing.Size(93, 19);
            this.chkType10.TabIndex = 10;
            this.chkType10.Text = "ひねり飛車";
            this.chkType10.UseVisualStyleBackColor = true;
            // 
            // chkType11
            // 
            this.chkType11.AutoSize = true;
            this.chkType11.Checked = true;
            this.chkType11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType11.Enabled = false;
            this.chkType11.Location = new System.Drawing.Point(19, 308);
            this.chkType11.Margin = new System.Windows.Forms.Padding(4);
            this.chkType11.Name = "chkType11";
            this.chkType11.Size = new System.Drawing.Size(89, 19);
            this.chkType11.TabIndex = 11;
            this.chkType11.Text = "相振飛車";
            this.chkType11.UseVisualStyleBackColor = true;
            // 
            // chkType12
            // 
            this.chkType12.AutoSize = true;
            this.chkType12.Checked = true;
            this.chkType12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType12.Enabled = false;
            this.chkType12.Location = new System.Drawing.Point(19, 332);
            this.chkType12.Margin = new System.Windows.Forms.Padding(4);
            this.chkType12.Name = "chkType12";
            this.chkType12.Size = new System.Drawing.Size(104, 19);
            this.chkType12.TabIndex = 12;
            this.chkType12.Text = "陽動振飛車";
            this.chkType12.UseVisualStyleBackColor = true;
            // 
            // chkType13
            // 
            this.chkType13.AutoSize = true;
            this.chkType13.Checked = true;
            this.chkType13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType13.Enabled = false;
            this.chkType13.Location = new System.Drawing.Point(19, 358);
            this.chkType13.Margin = new System.Windows.Forms.Padding(4);
            this.chkType13.Name = "chkType13";
            this.chkType13.Size = new System.Drawing.Size(104, 19);
            this.chkType13.TabIndex = 13;
            this.chkType13.Text = "右四間飛車";
            this.chkType13.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(115, 10);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 29);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.toolTip.SetToolTip(this.btnClose, "このウィンドウを閉じます");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(13, 42);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(4);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(93, 29);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "コピー";
            this.toolTip.SetToolTip(this.btnCopy, "選択した棋譜をクリップボードにコピーします");
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // frmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 549);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.btnExec);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "棋譜検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearch_FormClosing);
            this.Load += new System.EventHandler(this.frmSearch_Load);
            this.Resize += new System.EventHandler(this.frmSearch_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grpEndYear.ResumeLayout(false);
            this.grpEndYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndYear)).EndInit();
            this.grpStartYear.ResumeLayout(false);
            this.grpStartYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.CheckBox chkStartYear;
        internal System.Windows.Forms.CheckBox chkEndYear;
        internal System.Windows.Forms.NumericUpDown nudStartYear;
        internal System.Windows.Forms.NumericUpDown nudEndYear;
        internal System.Windows.Forms.ComboBox cboMaxRow;
        internal System.Windows.Forms.TextBox txtName1;
        internal System.Windows.Forms.TextBox txtName2;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkEvent0;
        private System.Windows.Forms.CheckBox chkEvent1;
        private System.Windows.Forms.CheckBox chkEvent2;
        private System.Windows.Forms.CheckBox chkEvent3;
        private System.Windows.Forms.CheckBox chkEvent4;
        private System.Windows.Forms.CheckBox chkEvent5;
        private System.Windows.Forms.CheckBox chkEvent6;
        private System.Windows.Forms.CheckBox chkEvent7;
        private System.Windows.Forms.CheckBox chkEvent8;
        private System.Windows.Forms.CheckBox chkEvent9;
        private System.Windows.Forms.CheckBox chkEvent10;
        private System.Windows.Forms.CheckBox chkEvent11;
        private System.Windows.Forms.CheckBox chkEvent12;
        private System.Windows.Forms.CheckBox chkEvent13;
        private System.Windows.Forms.CheckBox chkEvent14;
        private System.Windows.Forms.CheckBox chkType0;
        private System.Windows.Forms.CheckBox chkType1;
        private System.Windows.Forms.CheckBox chkType2;
        private System.Windows.Forms.CheckBox chkType3;
        private System.Windows.Forms.CheckBox chkType4;
        private System.Windows.Forms.CheckBox chkType5;
        private System.Windows.Forms.CheckBox chkType6;
        private System.Windows.Forms.CheckBox chkType7;
        private System.Windows.Forms.CheckBox chkType8;
        private System.Windows.Forms.CheckBox chkType9;
        private System.Windows.Forms.CheckBox chkType10;
        private System.Windows.Forms.CheckBox chkType11;
        private System.Windows.Forms.CheckBox chkType12;
        private System.Windows.Forms.CheckBox chkType13;
        private System.Windows.Forms.CheckBox chkType14;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblMaxRow;
        internal System.Windows.Forms.ToolStripStatusLabel tssLabel1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        internal System.Windows.Forms.ToolStripStatusLabel tssLabel2;
        internal System.Windows.Forms.ToolStripStatusLabel tssLabel3;
        internal System.Windows.Forms.ToolStripStatusLabel tssLabel4;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabControl tabControl;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
        internal System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox grpStartYear;
        private System.Windows.Forms.GroupBox grpEndYear;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.StatusStrip statusStrip;
    }
}
