/*
 * Loads a game database from two files next to the executable, then searches it for games that
 * pass through the position held in the public Ban, Dai and Tesu fields. readDB runs on Load: it
 * reads each game's text fields into KifuInfo and its move bytes into Kifu, checks that the two
 * files agree, and labels the event and opening checkboxes with counts. btnExec_Click filters
 * games by year, player names, event and opening, replays each remaining game with teMove and
 * compares positions, fills dTbl, and reports win counts in the status bar. btnCopy_Click rebuilds
 * the clicked game's move table and copies it to the clipboard as text. Closing only hides the
 * form, so the loaded data stays for the next search.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using KifuF = MyBona.KifuFile;

namespace MyBona {
    
    /// <summary>
    /// 棋譜を検索するフォーム
    /// </summary>
    public partial class frmSearch : Form {    
        /// <summary>
        /// Target of the search, set by the owner before btnExec_Click runs. An even Tesu means the
        /// first player is to move. Any Teai above zero makes every game fail the position check.
        /// </summary>
        public int Tesu;
        public int Teai;
        /// <summary>
        /// Board indexed by square number 1 to 81, the same numbering as the square bytes in Kifu;
        /// the conversions here never produce index 0. Dai is indexed by piece code, the same way
        /// teMove updates the hand counts.
        /// </summary>
        public int[] Ban = new Int32[82];
        public int[] Dai = new Int32[48];
        
        //内部データ
        private int NKifu;
        /// <summary>
        /// One row per game, filled in readDB: column 0 ID, 1 file name, 2 move count, 3 result,
        /// then eleven header values in 4 to 14. The search reads 4 and 5 as the two players, 6 as
        /// the date, 8 as the event and 12 as the opening.
        /// </summary>
        private String[,] KifuInfo;
        /// <summary>
        /// Kifu[i] holds two bytes per move of game i: the from byte, a square 1 to 81 or above 81
        /// for a drop, then the to byte, whose low seven bits give the square and whose 0x80 bit
        /// marks promotion.
        /// </summary>
        private byte[][] Kifu;
        /// <summary>
        /// Each string is both a DataColumn name and the key used when filling a row, so the two
        /// uses must match. The padding spaces widen the headers, and the grid sizes its columns to
        /// the headers. paintWinners and btnCopy_Click read columns 7 and 9 by position, so the
        /// order matters too.
        /// </summary>
        private String[] title = { "先手　　　", "後手　　　", "対局日      ", "棋戦　　　　", 
                                   "戦型　　　", "次の手      ", "手数", "結果　　　　", 
                                   "ファイル", "ID   " };
        //dataGridViewに表示するテーブル
        private DataTable dTbl;
        /// <summary>
        /// View row of the last clicked cell; btnCopy_Click copies the game in this row. It is
        /// reset to 0 at the start of each search.
        /// </summary>
        private int RowIndex;
        
        public frmSearch() {
            InitializeComponent();
            makeGrid();
            // Capping both spinners at the current year keeps them within the range the search
            // uses when the end year is set to "all".
            nudStartYear.Maximum = nudEndYear.Maximum = DateTime.Now.Year;
            this.cboMaxRow.SelectedIndex = 3;
            //cboMaxRowが「1000」となるようにしておく
        }

        private void btnClose_Click(object sender, EventArgs e) {
            // Clearing the rows means a reopened form shows no old results, while the loaded
            // database is kept.
            dTbl.Rows.Clear();
            this.Hide();
        }

        private void frmSearch_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing by the user is cancelled so the loaded database is not reloaded the next
            // time the form is shown; an application exit or shutdown is let through.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            dTbl.Rows.Clear();
            this.Hide();
        }

        private void frmSearch_Resize(object sender, EventArgs e) {
            // For example, the designed 1012×549 client area gives a grid width of 1012 − 197 − 12
            // = 803 and a height of 549 − 30 = 519. This leaves room for the tab control on the
            // left and the status strip below.
            dataGridView.Width = this.ClientSize.Width - tabControl.Width - 12;
            dataGridView.Height = this.ClientSize.Height - 30;
        }

        private void makeGrid() {
            dTbl = new DataTable("棋譜検索");
            dTbl.Columns.Add(new DataColumn(title[0]));
            dTbl.Columns.Add(new DataColumn(title[1]));
            dTbl.Columns.Add(new DataColumn(title[2]));
            dTbl.Columns.Add(new DataColumn(title[3]));
            dTbl.Columns.Add(new DataColumn(title[4]));
            dTbl.Columns.Add(new DataColumn(title[5]));
            // Move count and ID are Int32 columns, so clicking their headers sorts them
            // numerically; the strings from KifuInfo are converted when they are assigned to a
            // row.
            dTbl.Columns.Add(new DataColumn(title[6], System.Type.GetType("System.Int32")));
            dTbl.Columns.Add(new DataColumn(title[7]));
            dTbl.Columns.Add(new DataColumn(title[8]));
            dTbl.Columns.Add(new DataColumn(title[9], System.Type.GetType("System.Int32")));
            dataGridView.DataSource = dTbl;
        }

        /// <summary>
        /// 棋譜DBを読み込む
        /// </summary>
        private void frmSearch_Load(object sender, EventArgs e) {
            readDB();
        }

        /// <summary>
        /// Any failure, such as a missing file, an old database or a mismatch between the header
        /// and binary files, is shown in a message box and the form is hidden. Both readers are
        /// closed in finally on every path.
        /// </summary>
        private void readDB() {
            StreamReader st = null;
            BinaryReader br = null;
            string aLine;
            int hidukeH, kifuN;

            try {
                String headerFile = Application.StartupPath + Path.DirectorySeparatorChar + "2chkifu.hdr";
                String binaryFile = Application.StartupPath + Path.DirectorySeparatorChar + "2chkifu.bin";

                if( !File.Exists(headerFile) ) {
                    throw new Exception("ファイル " + headerFile + " がありません。");
                }
                if( !File.Exists(binaryFile) ) {
                    throw new Exception("ファイル " + binaryFile + " がありません。");
                }

                //ヘッダ部 1行単位で情報を取る
                //0:最終更新日 yyyymmdd , 1:棋譜数
                st = new StreamReader(headerFile, Encoding.Default);
                // The first header line is "date,count". TryParse leaves 0 in a field that does
                // not parse, so an unreadable date fails the minimum-date check below.
                string[] token = st.ReadLine().Split(',');
                int.TryParse(token[0], out hidukeH);
                int.TryParse(token[1], out NKifu);
                if( hidukeH < 20070221 ) {
                    throw new Exception("最新の棋譜データベースを使って下さい。");
                }
                this.Text = "棋譜検索 " + hidukeH.ToString() + "版 " + NKifu.ToString() + "局";

                KifuInfo = new string[NKifu, 15];
                // Each game takes twelve text lines: one ID line with four comma-separated fields,
                // then one line each for columns 4 to 14.
                for( int i = 0; i < NKifu; i++ ) {
                    aLine = st.ReadLine();
                    // 番号,ファイル名,手数,結果
                    token = aLine.Split(',');
                    if( token.Length != 4 ) {
                        throw new Exception("ID行エラー:" + aLine);
                    }

                    int.TryParse(token[0], out kifuN);
                    // IDs must run 1, 2, 3 and so on in file order. btnCopy_Click relies on this
                    // when it subtracts 1 from a shown ID to get the array index.
                    if( i + 1 != kifuN ) {
                        throw new Exception("ID番号エラー:" + kifuN.ToString() + ", " + headerFile);
                    }
                    KifuInfo[i, 0] = token[0];
                    KifuInfo[i, 1] = token[1];
                    KifuInfo[i, 2] = token[2];
                    KifuInfo[i, 3] = token[3];

                    //以下、KIF形式のファイルに入っていたデータなど
                    for( int j = 4; j <= 14; j++ ) {
                        aLine = st.ReadLine();
                        // Keeps the text after the first full-width colon. A line with no such
                        // colon gives IndexOf −1, so the whole line is kept.
                        KifuInfo[i, j] = aLine.Substring(aLine.IndexOf("：") + 1);
                    }
                }

                //棋譜部 1棋譜単位でデータを取る
                br = new BinaryReader(new FileStream(binaryFile, FileMode.Open, FileAccess.Read));
                //先頭4バイトは,最終更新日時
                int hidukeB = br.ReadInt32();
                if( hidukeH != hidukeB ) {
                    throw new Exception("日付不一致: " + hidukeH.ToString() + ", " + hidukeB.ToString());
                }
                //次の4バイトは棋譜数
                int NkifuB = br.ReadInt32();
                if( NkifuB != NKifu ) {
                    throw new Exception("棋譜数不一致: " + NkifuB.ToString() + ", " + NKifu.ToString());
                }

                int tesuB;
                Kifu = new byte[NKifu][];
                for( int i = 0; i < NKifu; i++ ) {
                    tesuB = br.ReadInt32();	//棋譜部 4バイト=手数
                    if( tesuB != int.Parse(KifuInfo[i, 2]) ) {
                        throw new Exception("手数不一致: " + (i + 1).ToString() + ", " + tesuB.ToString() + ", " + KifuInfo[i, 2]);
                    }
                    Kifu[i] = br.ReadBytes(2 * tesuB);
                }
                // Both counts loop over every KifuInfo row, so they can only run after all rows
                // are loaded.
                eventNum();     //棋戦別局数を調べる 少し時間がかかる
                typeNum();      //戦型別局数を調べる 少し時間がかかる

            } catch(Exception e2) {
                MessageBox.Show(e2.Message, "棋譜データベース");
                this.Hide();
            } finally {
                if( st != null ) st.Close();
                if( br != null ) br.Close();
            }
        }

        /// <summary>
        /// 棋譜を検索する
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e) {
            //一時変数
            int[] ban = new int[82];
            int[] dai = new int[48];
            int tesu = 0, cnt = 0;
            int from, to;
            int[] win = new int[2], kiMatch = new int[2];
            String str="";
            bool flag;

            this.Cursor = Cursors.WaitCursor;
            btnExec.Enabled = btnClose.Enabled = false;
            try {
                //データが入力されているかをチェック
                int count=0;
                // Every checkbox on the tab is counted, including disabled ones. Since the
                // designer checks them all, this fails only when the user has unchecked "all" and
                // every individual box.
                foreach( CheckBox chk in tabPage2.Controls ) {
                    count += chk.Checked ? 1 : 0;
                }
                if( count == 0 ) {
                    throw new Exception("棋戦が選択されていません。");
                }
                count = 0;
                foreach( CheckBox chk in tabPage3.Controls ) {
                    count += chk.Checked ? 1 : 0;
                }
                if( count == 0 ) {
                    throw new Exception("戦型が選択されていません。");
                }

                // A checked "all" box widens the range: the start becomes 1600, the spinners'
                // minimum, and the end becomes the current year.
                int startYear = chkStartYear.Checked ? 1600 : (int)nudStartYear.Value;
                int endYear = chkEndYear.Checked ? DateTime.Now.Year : (int)nudEndYear.Value;
                if( startYear > endYear ) {
                    throw new Exception("開始年>終了年 になっています。");
                }
                // Index 0 is the "all" entry and becomes NKifu; the other items are numeric
                // strings. The limit only caps how many rows are shown, while cnt and the win
                // tallies still cover every match.
                int maxRow = cboMaxRow.SelectedIndex == 0 ? NKifu : Convert.ToInt32(cboMaxRow.SelectedItem);

                dTbl.Rows.Clear();
                RowIndex = 0;
                tssLabel2.Text = tssLabel3.Text = tssLabel4.Text = "";
                progressBar.Value = 0;
                String name1 = txtName1.Text.Trim();	//trim()=前後空白を削除
                String name2 = txtName2.Text.Trim();
                // The filters run cheapest first (year, names, event, opening), and the costly
                // position replay runs only for games that pass all of them.
                for( int k = 0; k < NKifu; k++ ) {
                    // The UI is pumped every 3000 games so the window and progress bar stay
                    // responsive during the scan. A click during this time can re-enter handlers,
                    // so the search and close buttons are disabled meanwhile.
                    if( k % 3000 == 0 ) {
                        Application.DoEvents();
                    }
                    //年度
                    int year = 0;
                    // The first four characters of the date field are taken as the year. A field
                    // that is too short or does not parse leaves year at 0, so that game fails any
                    // year range.
                    int.TryParse(KifuInfo[k, 6].PadRight(4).Substring(0, 4), out year);
                    if( year < startYear || year > endYear ) {
                        continue;
                    }
                    //対局者
                    if( name1 != "" ) {
                        // A name matches as a substring of either player. With two names, each
                        // must appear in one of the two player fields, so both names may match the
                        // same player.
                        if( KifuInfo[k, 4].IndexOf(name1) < 0 && KifuInfo[k, 5].IndexOf(name1) < 0 ) {
                            continue;
                        }
                    }
                    if( name2 != "" ) {
                        if( KifuInfo[k, 4].IndexOf(name2) < 0 && KifuInfo[k, 5].IndexOf(name2) < 0 ) {
                            continue;
                        }
                    }
                    //棋戦
                    if( !chkEvent0.Checked ) {
                        // With "all" unchecked, a game is dropped only when the box for its event
                        // id is unchecked. Id 0, an event eventId does not recognise, is governed
                        // by chkEvent14.
                        int id = eventId(KifuInfo[k, 8]);
                        if( (!chkEvent1.Checked && id == 1) || (!chkEvent2.Checked && id == 2) ||
                            (!chkEvent3.Checked && id == 3) || (!chkEvent4.Checked && id == 4) ||
                            (!chkEvent5.Checked && id == 5) || (!chkEvent6.Checked && id == 6) ||
                            (!chkEvent7.Checked && id == 7) || (!chkEvent8.Checked && id == 8) ||
                            (!chkEvent9.Checked && id == 9) || (!chkEvent10.Checked && id == 10) ||
                            (!chkEvent11.Checked && id == 11) || (!chkEvent12.Checked && id == 12) ||
                            (!chkEvent13.Checked && id == 13) || (!chkEvent14.Checked && id == 0) ) {
                            continue;
                        }
                    }
                    //戦型
                    if( !chkType0.Checked ) {
                        // Openings follow the same rule through typeId, and id 0 is again governed
                        // by the fourteenth box.
                        int id = typeId(KifuInfo[k, 12]);
                        if( (!chkType1.Checked && id == 1) || (!chkType2.Checked && id == 2) ||
                            (!chkType3.Checked && id == 3) || (!chkType4.Checked && id == 4) ||
                            (!chkType5.Checked && id == 5) || (!chkType6.Checked && id == 6) ||
                            (!chkType7.Checked && id == 7) || (!chkType8.Checked && id == 8) ||
                            (!chkType9.Checked && id == 9) || (!chkType10.Checked && id == 10) ||
                            (!chkType11.Checked && id == 11) || (!chkType12.Checked && id == 12) ||
                            (!chkType13.Checked && id == 13) || (!chkType14.Checked && id == 0) ) {
                            continue;
                        }
                    }
                    //局面
                    if( Teai > 0 ) {
                        flag = false;//平手のみを対象とする。置石は指定できない。
                    } else {
                        //ここから局面チェック
                        flag = false;
                        //移動開始
                        Tool.initialBan(0, ban);	//初期局面
                        // The hands must be cleared for each game because teMove adds every
                        // capture to dai.
                        for( int k1 = 0; k1 < 48; k1++ ) {
                            dai[k1] = 0;
                        }

                        tesu = int.Parse(KifuInfo[k, 2]);       //棋譜・手数
                        // The position is checked before each move and once more after the last
                        // one (m == tesu), so a game that ends in the target position also
                        // matches. The side to move must agree too: an even m against an even
                        // Tesu. The first matching ply ends the replay, and because positions are
                        // compared rather than moves, a different move order still matches.
                        for( int m = 0; m <= tesu; m++ ) {
                            bool turn = m % 2 == 0;	//先手番
                            //比較
                            if( Tool.isSamePosition(ban, dai, turn, this.Ban, this.Dai, Tesu%2==0) ) {
                                flag = true;
                                if( m < tesu ) {
                                    // Finds the piece for the next move. A board move reads it
                                    // from the from square; a drop byte above 81 maps to a piece
                                    // code, for example 82 gives 82 − 81 + 16 = 17.
                                    int koma = Kifu[k][2 * m] <= 81 ? ban[Kifu[k][2 * m]] : Kifu[k][2 * m] - 81 + 16;
                                    // ▲ or △ follows ply parity, and the formatted move fills the
                                    // "next move" column of this game's row.
                                    str = (m % 2 == 0 ? "▲" : "△") + te2str(Kifu[k][2 * m], Kifu[k][2 * m + 1], koma);
                                } else {
                                    str = "終局";
                                }
                                break;
                            } else {
                                //not equal
                                if( m < tesu ) {
                                    from = Kifu[k][2 * m];
                                    // On the second player's turns a drop byte is shifted by 16,
                                    // so teMove yields that player's piece code; for example 82
                                    // becomes 98, and 98 − 81 + 16 = 33.
                                    if( from > 81 ) from += m % 2 == 0 ? 0 : 16;
                                    to = Kifu[k][2 * m + 1];
                                    teMove(ban, dai, from, to);
                                }
                            }
                        }//end for tesu
                    }
                    
                    if( flag ) {
                        // Rows stop being added once maxRow is reached, but counting continues.
                        if( dTbl.Rows.Count < maxRow ) {
                            DataRow dr = dTbl.NewRow();
                            dr[title[0]] = KifuInfo[k, 4];
                            dr[title[1]] = KifuInfo[k, 5];
                            dr[title[2]] = KifuInfo[k, 6];
                            dr[title[3]] = KifuInfo[k, 8];
                            dr[title[4]] = KifuInfo[k, 12];
                            dr[title[5]] = str;
                            dr[title[6]] = KifuInfo[k, 2];
                            dr[title[7]] = KifuInfo[k, 3];
                            dr[title[8]] = KifuInfo[k, 1];
                            dr[title[9]] = KifuInfo[k, 0];      //ID
                            dTbl.Rows.Add(dr);
                        }
                        cnt++;
                        String win_nKi = KifuInfo[k, 3];
                        
                        // Only these two result strings per side count as wins. Draws and other
                        // results add to neither side, so win[0] + win[1] is the number of decided
                        // games.
                        if( win_nKi == "先手の勝ち" || win_nKi == "先手の反則勝ち" ) {
                            win[0]++;
                        } else if( win_nKi == "後手の勝ち" || win_nKi == "後手の反則勝ち" ) {
                            win[1]++;
                        }

                        String kiName1 = KifuInfo[k, 4];   //先手対局者名
                        String kiName2 = KifuInfo[k, 5];   //後手対局者名
                        if( name1 != "" ) {
                            // kiMatch counts wins by a named player: the name must appear in the
                            // field of whichever side won.
                            if( (kiName1.IndexOf(name1) >= 0 && (win_nKi == "先手の勝ち" || win_nKi == "先手の反則勝ち")) ||
                                (kiName2.IndexOf(name1) >= 0 && (win_nKi == "後手の勝ち" || win_nKi == "後手の反則勝ち")) ) {
                                kiMatch[0]++;
                            }
                        }
                        if( name2 != "" ) {
                            if( (kiName1.IndexOf(name2) >= 0 && (win_nKi == "先手の勝ち" || win_nKi == "先手の反則勝ち")) ||
                          (kiName2.IndexOf(name2) >= 0 && (win_nKi == "後手の勝ち" || win_nKi == "後手の反則勝ち")) ) {
                                kiMatch[1]++;
                            }
                        }
                    } //equal

                    // progressBar.Maximum is 10, so this shows tenths of the scan. For example, k
                    // = 15000 of NKifu = 30000 gives 5; the value never reaches 10 inside the
                    // loop.
                    progressBar.Value = (10 * k) / NKifu;
                    tssLabel2.Text = cnt.ToString();
                }//for k

                progressBar.Value = 0;
                tssLabel2.Text = cnt.ToString() + "件が一致しました";
                if( cnt > 0 ) {
                    // The ratios are taken over decided games only; for example, 7 first-player
                    // wins and 3 second-player wins show (0.700) and (0.300).
                    tssLabel3.Text = "先手" + win[0].ToString() + "勝" + ((win[0] + win[1] > 0) ? string.Format("({0:0.000})", (double)(win[0]) / (win[0] + win[1])) : "") + " 後手" + win[1].ToString() + "勝" + ((win[0] + win[1] > 0) ? string.Format("({0:0.000})", (double)(win[1]) / (win[0] + win[1])) : "");
                    String name = "";
                    // With two names, only each name's win count is shown.
                    if( name1 != "" && name2 != "" ) {
                        name = name1 + kiMatch[0].ToString() + "勝 " + name2 + kiMatch[1].ToString() + "勝";
                    } else if( name1 != "" && name2 == "" ) {
                        // Every counted game contains the single name, because other games were
                        // skipped, so losses are decided games minus that name's wins. For
                        // example, 10 decided games with 6 wins show 6勝4敗(0.600).
                        name = name1 + kiMatch[0].ToString() + "勝" + (win[0] + win[1] - kiMatch[0]).ToString() + "敗";
                        if( win[0] + win[1] > 0 ) {
                            name += string.Format("({0:0.000})", (double)(kiMatch[0]) / (win[0] + win[1]));
                        }
                    } else if( name1 == "" && name2 != "" ) {
                        name = name2 + kiMatch[1].ToString() + "勝" + (win[0] + win[1] - kiMatch[1]).ToString() + "敗";
                        if( win[0] + win[1] > 0 ) {
                            name += string.Format("({0:0.000})", (double)(kiMatch[1]) / (win[0] + win[1]));
                        }
                    }
                    tssLabel4.Text = name;
                    paintWinners();
                    // Selecting cell 0,0 and then clearing the selection leaves no row
                    // highlighted. RowIndex is still 0, so Copy takes the first row until a cell
                    // is clicked.
                    dataGridView.Rows[0].Cells[0].Selected = true;
                    this.dataGridView.ClearSelection();
                }
            } catch(Exception e2) {
                // The validation errors above are thrown inside the try block, so they end up
                // here, and the buttons and cursor are restored below afterwards.
                MessageBox.Show(e2.Message, this.Text);
            }
            btnExec.Enabled = btnClose.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 指し手（筋）wを盤面に反映
        /// </summary>
        public void teMove(int[] ban, int[] dai, int from, int to) {
            // Turns a stored byte pair into the five-field move that the other overload expects.
            int[] te = new int[5];
            // Only 1 to 81 is a board square. A value above 81 is a drop whose piece code is from
            // − 81 + 16, and 0 leaves te[2] at 0 so the move is ignored.
            if( 0 < from && from <= 81 ) te[0] = from;
            // Masking off the 0x80 promotion bit leaves the destination square.
            if( 0 < to ) te[1] = to & 0x7f;
            if( 0 < from && from <= 81 ) te[2] = ban[te[0]];
            else if( 81 < from ) te[2] = from - 81 + 16;
            // Whatever is on the destination before the move is the captured piece, or 0 if the
            // square is empty.
            if( 0 < te[1] ) te[3] = ban[te[1]];

            te[4] = ((to & 0x80) == 0) ? 0 : 1;
            teMove(ban, dai, te);
        }

        /// <summary>
        /// 指し手（手）を盤面に反映
        /// </summary>
        /// <param name="te">te[0]:移動元,te[1]:移動先,te[2]:移動した駒,te[3]:取った駒,te[4]:成り悪</param>
        private void teMove(int[] ban, int[] dai, int[] te) {
            // A move with no piece leaves the board and the hands unchanged.
            if( te[2] == 0 ) return;

            if( te[0] > 0 ) {
                //駒を動かすとき
                ban[te[0]] = 0;
                // Promotion is recorded by setting bit 8 of the piece code.
                ban[te[1]] = (te[4] == 0) ? te[2] : te[2] | 8;
                if( te[3] != 0 ) {
                    // Clearing bit 8 drops any promotion, and XOR with 48 gives the hand slot the
                    // capture is added to; for example 43 becomes 35, then 19.
                    int tori = (te[3] & (~8)) ^ 48;
                    dai[tori]++;
                }
            } else {
                //駒を打つとき
                ban[te[1]] = te[2];
                // A drop removes one piece with the same code from the hands.
                dai[te[2]]--;
            }
        }

        /// <summary>
        /// 棋戦チェックボックスのクリックイベント
        /// </summary>
        private void chkEvent0_CheckedChanged(object sender, EventArgs e) {
            // The individual boxes can be changed only while "all" is unchecked. Their checked
            // states are kept, so they take effect again as soon as "all" is cleared.
            chkEvent1.Enabled = chkEvent2.Enabled = chkEvent3.Enabled = chkEvent4.Enabled =
            chkEvent5.Enabled = chkEvent6.Enabled = chkEvent7.Enabled = chkEvent8.Enabled =
            chkEvent9.Enabled = chkEvent10.Enabled = chkEvent11.Enabled = chkEvent12.Enabled =
            chkEvent13.Enabled = chkEvent14.Enabled = !chkEvent0.Checked;
        }

        /// <summary>
        /// 戦型子チェックボックスのクリックイベント
        /// </summary>
        private void chkType0_CheckedChanged(object sender, EventArgs e) {
            // The opening boxes follow the same rule under chkType0.
            chkType1.Enabled = chkType2.Enabled = chkType3.Enabled = chkType4.Enabled =
            chkType5.Enabled = chkType6.Enabled = chkType7.Enabled = chkType8.Enabled =
            chkType9.Enabled = chkType10.Enabled = chkType11.Enabled = chkType12.Enabled =
            chkType13.Enabled = chkType14.Enabled = !chkType0.Checked;
        }

        /// <summary>
        /// Returns 1 to 13 for recognised events and 0 for anything else. Ids 9 and 13 match on
        /// substrings, so longer event names containing a listed word still count; the others need
        /// the exact name. The first test that succeeds decides the id.
        /// </summary>
        private int eventId(String ev) {
            int evId = 0;
            if( ev == "竜王戦" ) {
                evId = 1;
            } else if( ev == "名人戦" ) {
                evId = 2;
            } else if( ev == "順位戦" ) {
                evId = 3;
            } else if( ev == "棋聖戦" ) {
                evId = 4;
            } else if( ev == "王座戦" ) {
                evId = 5;
            } else if( ev == "王位戦" ) {
                evId = 6;
            } else if( ev == "棋王戦" ) {
                evId = 7;
            } else if( ev == "王将戦" ) {
                evId = 8;
            } else if( ev.Contains("朝日杯") || ev.Contains("朝日オープン") || ev.Contains("全日プロ") ) {
                evId = 9;
            } else if( ev == "ＮＨＫ杯" ) {
                evId = 10;
            } else if( ev == "新人王戦" ) {
                evId = 11;
            } else if( ev == "銀河戦" ) {
                evId = 12;
            } else if( ev.Contains("女流") || ev.Contains("倉敷藤花") ||
              ev.Contains("レディース") || ev.Contains("女王") || ev.Contains("女子") || ev.Contains("鹿島杯") ||
              ev.Contains("育成会") || ev.Contains("マイナビ") || ev.Contains("天河戦") ) {
                evId = 13;
            }
            return evId;
        }

        /// <summary>
        /// Tests substrings in this order and the first hit decides, so a name containing two
        /// opening words gets the earlier id; 0 means none matched.
        /// </summary>
        private int typeId(String str) {
            int typeId = 0;
            if( str.Contains("矢倉") ) {
                typeId = 1;
            } else if( str.Contains("横歩取り") ) {
                typeId = 2;
            } else if( str.Contains("相掛かり") ) {
                typeId = 3;
            } else if( str.Contains("角換わり") && !str.Contains("拒否") || str.Contains("角交換その他") ) {
                typeId = 4;
            } else if( str.Contains("角交換腰掛銀") ) {
                typeId = 5;
            } else if( str.Contains("四間飛車") && !str.Contains("右四間飛車") ) {
                typeId = 6;
            } else if( str.Contains("三間飛車") ) {
                typeId = 7;
            } else if( str.Contains("中飛車") ) {
                typeId = 8;
            } else if( str.Contains("向飛車") ) {
                typeId = 9;
            } else if( str.Contains("ひねり飛車") ) {
                typeId = 10;
            } else if( str.Contains("相振飛車") ) {
                typeId = 11;
            } else if( str.Contains("右四間飛車") ) {
                typeId = 12;
            } else if( str.Contains("右玉") ) {
                typeId = 13;
            }
            return typeId;
        }

        /// <summary>
        /// 棋戦チェックボックスに棋戦別の棋譜数を表示する
        /// </summary>
        private void eventNum() {
            int nEvent = 0;
            foreach( CheckBox chk in tabPage2.Controls ) {
                nEvent++;
            }

            // One slot per checkbox on the tab, indexed by eventId. Games with id 0 first land in
            // slot 0, which is then overwritten with the total, and the last slot gets the
            // remainder, which equals the id-0 count. For example, 1000 games with 900 in ids 1 to
            // 13 give その他(100).
            int[] eventN = new int[nEvent];
            for( int i = 0; i < NKifu; i++ ) {
                eventN[eventId(KifuInfo[i, 8])]++;
            }

            int evSum = 0;
            for( int i = 1; i < eventN.Length - 1; i++ ) {
                evSum += eventN[i];
            }
            eventN[0] = NKifu;
            eventN[eventN.Length - 1] = NKifu - evSum;

            // These labels replace the designer's checkbox text once the database is loaded.
            chkEvent0.Text = "すべて(" + eventN[0].ToString() + ")";
            chkEvent1.Text = "竜王戦(" + eventN[1].ToString() + ")";
            chkEvent2.Text = "名人戦(" + eventN[2].ToString() + ")";
            chkEvent3.Text = "順位戦(" + eventN[3].ToString() + ")";
            chkEvent4.Text = "棋聖戦(" + eventN[4].ToString() + ")";
            chkEvent5.Text = "王座戦(" + eventN[5].ToString() + ")";
            chkEvent6.Text = "王位戦(" + eventN[6].ToString() + ")";
            chkEvent7.Text = "棋王戦(" + eventN[7].ToString() + ")";
            chkEvent8.Text = "王将戦(" + eventN[8].ToString() + ")";
            chkEvent9.Text = "朝日、全日(" + eventN[9].ToString() + ")";
            chkEvent10.Text = "ＮＨＫ杯(" + eventN[10].ToString() + ")";
            chkEvent11.Text = "新人王戦(" + eventN[11].ToString() + ")";
            chkEvent12.Text = "銀河戦(" + eventN[12].ToString() + ")";
            chkEvent13.Text = "女流棋戦(" + eventN[13].ToString() + ")";
            chkEvent14.Text = "その他(" + eventN[14].ToString() + ")";
        }
        private void typeNum() {
            int nType = 0;
            foreach( CheckBox chk in tabPage3.Controls ) {
                nType++;
            }

            // Counts openings the same way as eventNum. The labels set below name box 12 右四間飛車 and
            // box 13 右玉 to match typeId's numbering, replacing the designer's text.
            int[] typeN = new int[nType];
            for( int i = 0; i < NKifu; i++ ) {
                typeN[typeId(KifuInfo[i, 12])]++;
            }

            int typeSum = 0;
            for( int i = 1; i < typeN.Length - 1; i++ ) {
                typeSum += typeN[i];
            }
            typeN[0] = NKifu;
            typeN[typeN.Length - 1] = NKifu - typeSum;

            chkType0.Text = "すべて(" + typeN[0].ToString() + ")";
            chkType1.Text = "矢倉(" + typeN[1].ToString() + ")";
            chkType2.Text = "横歩取り(" + typeN[2].ToString() + ")";
            chkType3.Text = "相掛かり(" + typeN[3].ToString() + ")";
            chkType4.Text = "角換わり(" + typeN[4].ToString() + ")";
            chkType5.Text = "角交換腰掛銀(" + typeN[5].ToString() + ")";
            chkType6.Text = "四間飛車(" + typeN[6].ToString() + ")";
            chkType7.Text = "三間飛車(" + typeN[7].ToString() + ")";
            chkType8.Text = "中飛車(" + typeN[8].ToString() + ")";
            chkType9.Text = "向飛車(" + typeN[9].ToString() + ")";
            chkType10.Text = "ひねり飛車(" + typeN[10].ToString() + ")";
            chkType11.Text = "相振飛車(" + typeN[11].ToString() + ")";
            chkType12.Text = "右四間飛車(" + typeN[12].ToString() + ")";
            chkType13.Text = "右玉(" + typeN[13].ToString() + ")";
            chkType14.Text = "その他(" + typeN[14].ToString() + ")";
        }


        /// <summary>
        /// 棋譜をコピー
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e) {
            try {
                int[] ban = new int[82];
                int[] dai = new int[48];
                int tesu = 0, tesuke, tesuke_to, fromY, fromX, toY, toX, toPos, tesuke_koma, tesuke_narD;
                String[] pna = new String[14]; //棋譜情報をKIF形式ファイル互換形式からコピー
                String result;

                if( dataGridView.Rows.Count < 1 ) {
                    throw new Exception("棋譜が選択されていません。");
                }
                // Column 9 holds the ID, and subtracting 1 gives the array index because readDB
                // requires IDs to run from 1 in order. RowIndex is a view row, so it follows the
                // grid after sorting.
                int aKifu = Convert.ToInt32(dataGridView.Rows[RowIndex].Cells[9].Value) - 1; //IDを取る

                // pna[1] to pna[11] receive KifuInfo columns 4 to 14; pna[0] stays null.
                for( int j = 1; j <= 11; j++ ) {
                    pna[j] = KifuInfo[aKifu, 3 + j];
                }
                pna[12] = "PI";
                pna[13] = "";

                int.TryParse(KifuInfo[aKifu, 2], out tesu);
                result = KifuInfo[aKifu, 3];
                // Results are reworded as game endings for the copied text: an ordinary win
                // becomes 投了 and a win by foul becomes 反則負け. Any other result is passed on
                // unchanged.
                if( result == "先手の勝ち" || result == "後手の勝ち" ) {
                    result = "投了";
                } else if( result == "先手の反則勝ち" || result == "後手の反則勝ち" ) {
                    result = "反則負け";
                }

                // One row per move: side (0 or 1), from row and column (0 for a drop), to row and
                // column, piece code with bit 8 when promoting, promotion flag, and 0.
                int[,] cTesu = new int[tesu, 8];
                //初期局面 set
                Tool.initialBan(0, ban);
                for( int j = 0; j < tesu; j++ ) {
                    tesuke = Kifu[aKifu][2 * (j)];
                    if( tesuke <= 81 ) {
                        // Squares are numbered 1 to 81 in rows of nine; for example 23 gives row
                        // 22 / 9 + 1 = 3 and column 23 − 18 = 5.
                        fromY = (tesuke - 1) / 9 + 1;
                        fromX = tesuke - 9 * (fromY - 1);
                        tesuke_koma = ban[tesuke];
                    } else {
                        fromY = 0;
                        fromX = 0;
                        // This is the same drop adjustment as in btnExec_Click, so both the piece
                        // code here and teMove below see the second player's pieces.
                        tesuke += j % 2 == 0 ? 0 : 16;
                        tesuke_koma = tesuke - 81 + 16;
                    }
                    tesuke_to = Kifu[aKifu][2 * (j) + 1];
                    toPos = tesuke_to & 0x7f;
                    toY = (toPos - 1) / 9 + 1;
                    toX = toPos - 9 * (toY - 1);
                    tesuke_narD = ((tesuke_to & 0x80) == 0) ? 0 : 1;
                    if( tesuke_narD == 1 ) tesuke_koma |= 8;
                    cTesu[j, 0] = j % 2 == 0 ? 0 : 1;
                    cTesu[j, 1] = fromY;
                    cTesu[j, 2] = fromX;
                    cTesu[j, 3] = toY;
                    cTesu[j, 4] = toX;
                    cTesu[j, 5] = tesuke_koma;
                    cTesu[j, 6] = tesuke_narD;
                    cTesu[j, 7] = 0;
                    // The board must advance after each move because the next move's piece is read
                    // from ban.
                    teMove(ban, dai, tesuke, tesuke_to);
                }
                String copystr = KifuF.Kifu2CsaStr(tesu, cTesu, pna, result);
                // Passing true asks the clipboard to keep the text after this program exits.
                Clipboard.SetDataObject(copystr, true);
            } catch(Exception e2) {
                MessageBox.Show(e2.Message, "コピー");
            }
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks report row −1 and are ignored, so sorting does not change which game
            // is copied.
            if( e.RowIndex >= 0 ) {
                RowIndex = e.RowIndex;
            }
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e) {
            string text = "○必要条件\n棋譜データファイル(2chkifu.bin, 2chkifu.hdr)がMyBona.exeと同じフォルダにあることが必要です。\n\n○操作方法\n検索条件を設定して[検索実行]をクリックすると、現在の局面と一致する棋譜が検索されます。\n局面で判断しますので途中の手順が違っても構いません。平手のみを対象とします。\n局面と無関係に棋譜を検索するには、初期局面で[棋譜探索]メニューをクリックして下さい。\n(初期局面は共通ですので)\n局面を変更したときは、再度[棋譜探索]メニューをクリックして下さい。\n\n○検索条件設定\n以下の方法で棋譜を絞ることができます。\n[開始年]と[終了年]で範囲を絞ることができます。制限を設けないときは[すべて]をONにして下さい。\n[対局者]に一人または二人の名前(の一部)を入力して対局者を絞ることができます。\n[最大表示数]で表示する数の上限を指定します。検索はすべての棋譜に対して行います。\n[棋戦]タブで棋戦を絞ることができます。\n[戦型]タブで戦型を絞ることができます。\n該当棋譜が多いとき(数千以上)表示に時間がかかりますので注意してください。\n\n○表操作\n任意のセルをクリックするとその行が選択された状態になり、\n続いて[コピー]をクリックすると、その棋譜がクリップボードにコピーされます。\n[棋譜/局面貼り付け]メニューで読み込むことができます。\nまた、一番上のカラムをクリックするとその項目でソートされます。\nなお、勝った方に色がついています。";
            MessageBox.Show(text, "棋譜検索");
        }

        /// <summary>
        /// 表の操作
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            paintWinners();     //ソートしたら色が消えていたので。。。
        }

        private void paintWinners() {
            for( int i = 0; i < dataGridView.Rows.Count; i++ ) {
                // Column 7 is the result. The winner's name cell is colored: column 0 for the
                // first player, column 1 for the second.
                String result = dataGridView.Rows[i].Cells[7].Value.ToString();
                if( result == "先手の勝ち" || result == "先手の反則勝ち" ) {
                    dataGridView.Rows[i].Cells[0].Style.BackColor = Color.Pink;
                } else if( result == "後手の勝ち" || result == "後手の反則勝ち" ) {
                    dataGridView.Rows[i].Cells[1].Style.BackColor = Color.Pink;
                }
            }
        }

        private String te2str(byte from, byte to, int koma) {
            // The high bit of the to byte is the promotion flag passed on to Te2KIFStr.
            int uwate = ((to & 0x80) == 0) ? 0 : 1;
            int fromY, fromX, toY, toX;
            if( from <= 81 ) {
                fromY = (from - 1) / 9 + 1;
                fromX = from - 9 * (fromY - 1);
                koma += uwate == 1 ? 8 : 0;
                //Te2StrはKomaにuwateによる+8を要求している！
            } else {
                // A drop has no source square, so its row and column are 0.
                fromY = 0;
                fromX = 0;
            }
            to &= 127;
            toY = (to - 1) / 9 + 1;
            toX = to - 9 * (toY - 1);
            return Tool.Te2KIFStr(fromY, fromX, toY, toX, koma, uwate);
        }

        private void chkStartYear_CheckedChanged(object sender, EventArgs e) {
            // The year spinner is editable only while its "all" box is off, since a checked box
            // replaces the spinner's value in the search.
            nudStartYear.Enabled = !chkStartYear.Checked;
        }

        private void chkEndYear_CheckedChanged(object sender, EventArgs e) {
            nudEndYear.Enabled = !chkEndYear.Checked;
        }

    }
}
