/*
 * Loads, looks up, edits and saves book data for the current board position, kept per file in
 * bookPos[iBookFile] with its count in bookPos_num[iBookFile]. Two formats are handled: a text
 * book whose header begins with "#YANEURAOU", read into sfen strings, move strings and evals, and
 * a binary book whose records hold a hash, packed 16-bit moves and 16-bit frequencies. calcBook
 * picks the lookup for iBookFile, fills aryDBmove and numDBmove for display, and sets bookPos_id
 * to the matched record. addBookDB, delBookDB and the edit handler then change that record in
 * place, and writeBook packs all records into hash sections. move2bookmove and bookmove2move
 * convert between board coordinates and packed moves seen from the first player's side.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MyBona
{
    public partial class frmMyBona : Form
    {
        /// <summary>
        /// Reads the file twice. The first pass checks the header and counts sfen lines to size
        /// bookPos[iBookFile]; the second fills each slot with its sfen, move strings and evals. A
        /// final parallel pass turns each sfen into board arrays and each move string into a packed
        /// ymove. Any failure returns false, and every exit path restores the cursor.
        /// </summary>
        private bool readBook_Yaneuraou(string path)
        {
            Cursor = Cursors.WaitCursor;

            StreamReader sr1 = null;

            // 定跡ファイル
            try
            {
                sr1 = new StreamReader(path, System.Text.Encoding.Default);
                // 1行目はヘッダ
                string line1 = sr1.ReadLine();
                // On an empty file ReadLine returns null and StartsWith throws, so the catch below
                // shows that exception's message and returns false.
                if (!line1.StartsWith("#YANEURAOU"))  { throw new Exception("やねうら大定跡ではありません。"); }

                // キーの数を得る
                int num = 0;
                while ((line1 = sr1.ReadLine()) != null)
                {
                    // Each sfen line gets a slot here, including positions that later turn out to
                    // have no moves.
                    if (line1.StartsWith("sfen")) { num++; }
                }
                if (num > 0)
                {
                    bookPos_num[iBookFile] = num;
                    bookPos[iBookFile] = new BookPos[num];
                    for (int iPos = 0; iPos < num; iPos++)  { bookPos[iBookFile][iPos] = new BookPos(iBookFile); }
                }
                else { throw new Exception("データがありません。"); }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "readBook_Yaneuraou");
                Cursor = Cursors.Default;
                return false;
            }
            finally { if (sr1 != null) { sr1.Dispose(); } }

            // キーの読み取り等
            StreamReader sr2 = new StreamReader(path, System.Text.Encoding.Default);
            // ikey is the slot being filled. It starts at -1 so the first sfen line moves it to 0,
            // and after the loop it equals the number of filled slots, which bounds the parallel
            // pass.
            int ikey = -1;
            try
            {
                // Scratch buffers for the current position's moves, reused for each position and
                // copied into right-sized arrays when the position is closed.
                string[] umove = new string[MAXDBMOVE];
                int[] eval = new int[MAXDBMOVE];
                sr2.ReadLine();  // ヘッダ
                int im = 0;
                string sfen = string.Empty;
                string line2;
                while ((line2 = sr2.ReadLine()) != null)
                {
                    if (line2.StartsWith("sfen"))
                    {
                        // １つ前のキーの取りまとめ
                        if (ikey >= 0 && im > 0)
                        {
                            // ymove is only allocated here; it is filled in the parallel pass,
                            // once sfen2pos has built the board that strUSI2move needs.
                            bookPos[iBookFile][ikey].sfen     = sfen;
                            bookPos[iBookFile][ikey].umove    = new string[im];
                            bookPos[iBookFile][ikey].ymove    = new ushort[im];
                            bookPos[iBookFile][ikey].eval     = new int[im];
                            for (int i = 0; i < im; i++)
                            {
                                bookPos[iBookFile][ikey].umove[i] = umove[i];
                                bookPos[iBookFile][ikey].eval[i] = eval[i];
                            }
                        }

                        // キー更新(指し手のなかった局面の枠は次の局面が使う)
                        if (ikey < 0 || im > 0) { ikey++; }
                        im = 0;
                        // Keeps everything after the five-character "sfen " prefix, trimmed. A
                        // line that is exactly "sfen" is shorter than the prefix, so Substring
                        // throws and the silent catch below returns false.
                        sfen = line2.Substring("sfen ".Length).Trim();
                    }
                    else
                    {
                        // 指し手
                        string[] temp = line2.Split(' ');
                        // A move line needs at least three space-separated fields: field 0 is the
                        // move and field 2 the eval. Shorter lines, such as blank ones, are
                        // ignored, and moves beyond MAXDBMOVE for one position are dropped.
                        if (temp.Length > 2 && im < MAXDBMOVE)
                        {
                            umove[im] = temp[0];
                            // TryParse leaves the eval at 0 when the field is not an integer, so a
                            // bad eval does not stop the load.
                            int.TryParse(temp[2], out eval[im]);
                            im++;
                        }
                    }
                }
                // The last position has no later sfen line to close it, so it is flushed here; the
                // ikey++ makes ikey the count of filled slots.
                if (im > 0)
                {
                    bookPos[iBookFile][ikey].sfen     = sfen;
                    bookPos[iBookFile][ikey].umove    = new string[im];
                    bookPos[iBookFile][ikey].ymove    = new ushort[im];
                    bookPos[iBookFile][ikey].eval     = new int[im];
                    for (int i = 0; i < im; i++)
                    {
                        bookPos[iBookFile][ikey].umove[i] = umove[i];
                        bookPos[iBookFile][ikey].eval[i] = eval[i];
                    }
                    ikey++;
                }
            }
            catch { Cursor = Cursors.Default; return false; }
            finally { if (sr2 != null) { sr2.Dispose(); } }

            try
            {
                // Each iteration writes only to its own slot i, so iterations can run in parallel.
                // An exception in any iteration leaves Parallel.For wrapped in an
                // AggregateException and reaches the catch below.
                var f = new Action<int>((i) =>
                {
                    if (!USI.sfen2pos(bookPos[iBookFile][i].sfen, ref bookPos[iBookFile][i].ban, ref bookPos[iBookFile][i].dai, ref bookPos[iBookFile][i].sente))
                    { throw new Exception(path + "の" + (i + 2) + "行目が正しくありません"); }
                    int nmove = bookPos[iBookFile][i].umove.Length;
                    for (int j = 0; j < nmove; j++)
                    {
                        int turn = bookPos[iBookFile][i].sente ? 0 : 1;
                        int fromsuji;
                        int fromdan;
                        int tosuji;
                        int todan;
                        int koma;
                        bool promote;
                        USI.strUSI2move(bookPos[iBookFile][i].umove[j], bookPos[iBookFile][i].ban, turn, out fromsuji, out fromdan, out tosuji, out todan, out koma, out promote);
                        // Moves are packed with flipped false, so calcBook_Yaneuraou also decodes
                        // them with flipped false.
                        bookPos[iBookFile][i].ymove[j] = move2bookmove(turn, false, fromsuji, fromdan, tosuji, todan, koma, promote);
                    }
                });
                Parallel.For(0, ikey, f);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "readBook_Yaneuraou");
                Cursor = Cursors.Default;
                return false;
            }

            Cursor = Cursors.Default;
            return true;
        }

        /// <summary>
        /// The file is a header of NUM_SECTION six-byte entries followed by data sections starting
        /// at 0x18000. Each header entry is a 4-byte little-endian offset and then the low 16 bits
        /// of the section size. Each section holds the records whose hash falls in it. Errors are
        /// shown in a message box, not rethrown.
        /// </summary>
        private void writeBook()
        {
            try
            {
                uint[] uiSecPos = new uint[NUM_SECTION];
                uint[] uiSecSize = new uint[NUM_SECTION];

                // 局面情報の数を確認
                for (int i = 0; i < bookPos_num[iBookFile]; i++)
                {
                    byte bkSize = bookPos[iBookFile][i].size;
                    // Masking with NUM_SECTION - 1 takes the low hash bits as the section number,
                    // which reaches every section only when NUM_SECTION is a power of two.
                    uint j = (uint)(bookPos[iBookFile][i].hash & (NUM_SECTION - 1));
                    uiSecSize[j] += bkSize;
                }
                // The header takes 6 * NUM_SECTION bytes, which stays below 0x18000 (98304) for
                // NUM_SECTION up to 16384.
                uiSecPos[0] = 0x18000;  // 最初のデータセクション位置は固定
                for (int i = 1; i < NUM_SECTION; i++)
                {
                    // These are prefix sums: with section sizes 18, 0 and 13, the sections start
                    // at 0x18000, 0x18012 and 0x18012.
                    uiSecPos[i] = uiSecPos[i - 1] + uiSecSize[i - 1];
                }
                uint fileSize = uiSecPos[NUM_SECTION - 1] + uiSecSize[NUM_SECTION - 1];

                // バイナリファイルに書き込む
                byte[] byteArray = new byte[fileSize];
                // The header is written before the record loop because that loop advances uiSecPos
                // as a cursor, so the header keeps the start offsets.
                for (int i = 0; i < NUM_SECTION; i++)
                {
                    byteArray[6 * i]     = (byte)( uiSecPos[i]         & 0xff);
                    byteArray[6 * i + 1] = (byte)((uiSecPos[i] & 0xff00) >> 8);
                    byteArray[6 * i + 2] = (byte)((uiSecPos[i] & 0xff0000) >> 16);
                    byteArray[6 * i + 3] = (byte)((uiSecPos[i] & 0xff000000) >> 24);
                    byteArray[6 * i + 4] = (byte)( uiSecSize[i]        & 0xff);
                    byteArray[6 * i + 5] = (byte)((uiSecSize[i] & 0xff00) >> 8);
                }
                for (int i = 0; i < bookPos_num[iBookFile]; i++)
                {
                    uint j = (uint)(bookPos[iBookFile][i].hash & (NUM_SECTION - 1));
                    uint index = uiSecPos[j];
                    byte bkSize = bookPos[iBookFile][i].size;
                    // A well-formed record is 9 bytes (a size byte plus an 8-byte hash) plus 4
                    // bytes per move, and 137 is 9 + 4 * 32. A size outside this is only reported,
                    // and writing goes on.
                    if ((bkSize - 9) % 4 != 0 || bkSize > 137)
                        { MessageBox.Show(bkSize.ToString(), "writeBook-1"); }
                    byteArray[index++] = bkSize;
                    ulong hash = bookPos[iBookFile][i].hash;
                    byteArray[index++] = (byte)( hash & 0x00000000000000FF);
                    byteArray[index++] = (byte)((hash & 0x000000000000FF00) >> 8);
                    byteArray[index++] = (byte)((hash & 0x0000000000FF0000) >> 16);
                    byteArray[index++] = (byte)((hash & 0x00000000FF000000) >> 24);
                    byteArray[index++] = (byte)((hash & 0x000000FF00000000) >> 32);
                    byteArray[index++] = (byte)((hash & 0x0000FF0000000000) >> 40);
                    byteArray[index++] = (byte)((hash & 0x00FF000000000000) >> 48);
                    byteArray[index++] = (byte)((hash & 0xFF00000000000000) >> 56);
                    // Each move entry is the packed move and then its frequency, both 2 bytes
                    // little-endian.
                    int bookNum = (bkSize - 9) / 4;
                    for (int j2 = 0; j2 < bookNum; j2++)
                    {
                        ushort hm = bookPos[iBookFile][i].bmove[j2];
                        byteArray[index++] = (byte)(hm & 0xff);
                        byteArray[index++] = (byte)((hm & 0xff00) >> 8);
                        ushort fr = bookPos[iBookFile][i].freq[j2];
                        byteArray[index++] = (byte)(fr & 0xff);
                        byteArray[index++] = (byte)((fr & 0xff00) >> 8);
                    }

                    // This advances section j's cursor past the record just written, so the next
                    // record with the same section follows it.
                    uiSecPos[j] += bkSize;
                }
                File.WriteAllBytes(strBookFile[iBookFile], byteArray);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "writeBook");
            }
        }

        private void calcBook()
        {
            // Index 0 is the binary format and 1 the text format; any other value leaves the list
            // and status text unchanged.
            if (iBookFile == 0)  { calcBook_Bonanza(); }
            else if (iBookFile == 1)  { calcBook_Yaneuraou(); }
        }

        /// <summary>
        /// Finds the current position's record by hash and decodes its moves into aryDBmove rows:
        /// column 0 is from, column 1 is to with bit 0x80 for promotion, and column 2 is the
        /// frequency. When no record matches, it appends an empty one, so bookPos_id points at a
        /// record that addBookDB can extend.
        /// </summary>
        private void calcBook_Bonanza()
        {
            try
            {
                bool flipped;
                // flipped is passed to bookmove2move, which mirrors the files of stored moves when
                // it is true.
                ulong hash = Tool.getHash(Ban, Hand, Sente() ? 0 : 1, Tesu, out flipped);

                // 定跡一覧を初期化
                numDBmove = 0;
                for (int i = 0; i < MAXDBMOVE; i++)
                {
                    for (int j = 0; j < 7; j++)  { aryDBmove[i, j] = 0; }
                }

                bookPos_id = -1;
                // 登録済みの局面をスキャン
                for (int i = 0; i < bookPos_num[iBookFile]; i++)
                {
                    // This is a linear scan, and the first record with an equal hash wins.
                    if (hash == bookPos[iBookFile][i].hash)
                    {
                        numDBmove = (bookPos[iBookFile][i].size - 9) / 4;
                        for (int i2 = 0; i2 < numDBmove; i2++)
                        {
                            int bmove = bookPos[iBookFile][i].bmove[i2];
                            aryDBmove[i2, 2] = bookPos[iBookFile][i].freq[i2];
                            int turn = (Sente() ? 0 : 1);
                            bool promote;
                            bookmove2move(bmove, turn, flipped, out aryDBmove[i2, 0], out aryDBmove[i2, 1], out promote);
                            if (promote)  { aryDBmove[i2, 1] |= 0x80; }
                        }
                        bookPos_id = i;
                        break;
                    }
                }

                string fileName = Path.GetFileName(strBookFile[iBookFile]);
                tssMode.Text = tsbBook.Text + "(" + fileName + ") [" + numDBmove.ToString() + "]";

                // The new record goes at index bookPos_num, so the array needs spare capacity; if
                // it has none, the index exception is caught and shown below. A size of 9 means a
                // hash with no moves.
                if (bookPos_id < 0)
                {
                    bookPos_id = bookPos_num[iBookFile];
                    bookPos[iBookFile][bookPos_num[iBookFile]] = new BookPos(iBookFile);  // コンストラクタ
                    bookPos[iBookFile][bookPos_num[iBookFile]].size = 9;
                    bookPos[iBookFile][bookPos_num[iBookFile]].hash = hash;
                    bookPos_num[iBookFile]++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "calcBook_Bonanza");
                return;
            }
        }

        /// <summary>
        /// Matches the current position by comparing board, hands and side to move, not by hash,
        /// because text-book records hold ban, dai and sente from sfen2pos. Unlike the binary path
        /// it appends nothing, so bookPos_id stays -1 when no record matches.
        /// </summary>
        private void calcBook_Yaneuraou()
        {
            try
            {
                int[] jban = new int[BANSIZE];
                int[] jbadai = new int[DAISIZE];
                // Takes the board and hands at move number Tesu. Hands for side 0 go to dai
                // indices 17 to 23 and hands for side 1 to indices 33 to 39.
                for (int i = 0; i < jban.Length; i++)  { jban[i] = Ban[Tesu, i]; }
                for (int i = 0; i < 7; i++)
                {
                    jbadai[17 + i] = Hand[Tesu, 0, i];
                    jbadai[33 + i] = Hand[Tesu, 1, i];
                }
                bool sente = Sente();

                // 定跡一覧を初期化
                numDBmove = 0;
                for (int i = 0; i < MAXDBMOVE; i++)
                {
                    for (int j = 0; j < 7; j++)  { aryDBmove[i, j] = 0; }
                }

                bookPos_id = -1;

                // 登録済みの局面をスキャン
                for (int i = 0; i < bookPos_num[iBookFile]; i++)
                {
                    if (Tool.isSamePosition(jban, jbadai, sente, bookPos[iBookFile][i].ban, bookPos[iBookFile][i].dai, bookPos[iBookFile][i].sente))
                    {
                        numDBmove = bookPos[iBookFile][i].ymove.Length;
                        for (int i2 = 0; i2 < numDBmove; i2++)
                        {
                            int bmove = bookPos[iBookFile][i].ymove[i2];
                            // Column 2 holds the eval here, not a frequency.
                            aryDBmove[i2, 2] = bookPos[iBookFile][i].eval[i2];
                            int turn = (Sente() ? 0 : 1);
                            bool flipped = false;
                            bool promote;
                            bookmove2move(bmove, turn, flipped, out aryDBmove[i2, 0], out aryDBmove[i2, 1], out promote);
                            if (promote)  { aryDBmove[i2, 1] |= 0x80; }
                        }
                        bookPos_id = i;
                        break;
                    }
                }
                string fileName = Path.GetFileName(strBookFile[iBookFile]);
                tssMode.Text = tsbBook.Text + "(" + fileName + ") [" + numDBmove.ToString() + "]";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "calcBook_Yaneuraou");
                return;
            }
        }

        /// <summary>
        /// Adds the move just played to the record at bookPos_id, then rescales frequencies so they
        /// sum to 0xFFFF. Returns false when the record already holds MAXDBMOVE moves or the same
        /// packed move. bookPos_id must have been set by calcBook_Bonanza.
        /// </summary>
        private bool addBookDB()
        {
            bool retval = true;

            try
            {
                int turn = Sente() ? 0 : 1;
                bool flipped;
                // Only the flipped output is used, so the move is packed with the same mirroring
                // that getHash applied to the position.
                Tool.getHash(Ban, Hand, turn, Tesu, out flipped);
                ushort bmove = move2bookmove(turn, flipped, fromSuji, fromDan, toSuji, toDan, moveKoma, movePromote == 1);

                byte oldSize = bookPos[iBookFile][bookPos_id].size;
                int oldNum = (oldSize - 9) / 4;
                if (oldNum >= MAXDBMOVE)  { return false; }  // 局面の指し手数が上限に達している場合

                for (int i = 0; i < oldNum; i++)
                {
                    if (bmove == bookPos[iBookFile][bookPos_id].bmove[i])  { return false; }
                }

                // 変更する場所以前の配列データを新旧配列で共有（コピー）する
                ushort[] newBmove = new ushort[oldNum + 1];
                ushort[] newFreq = new ushort[oldNum + 1];
                for (int i = 0; i < oldNum; i++)
                {
                    newBmove[i] = bookPos[iBookFile][bookPos_id].bmove[i];
                    newFreq[i] = bookPos[iBookFile][bookPos_id].freq[i];
                }

                // 指し手、確率はここの順番を変えてはならない
                newBmove[oldNum] = bmove;
                // A new move starts at 0xFFFF / 100 = 655, about 1%, unless it is the only move,
                // which gets all of 0xFFFF.
                newFreq[oldNum] = (ushort)(oldNum > 0 ? 0xFFFF / 100 : 0xFFFF);

                // 既に指し手がある場合、全体の確率を100%に合わせる
                if (oldNum > 0)
                {
                    // (今回の指し手もあわせて)指し手の合計値を求める
                    int totalFreq = 0;
                    for (int i = 0; i <= oldNum; i++)  { totalFreq += newFreq[i]; }

                    // 全体に定数をかけることで全体を誤差なく１００％にする
                    double ratio = 0xFFFF / (double)totalFreq;

                    // 小数点以下切り捨て
                    totalFreq = 0;
                    // Index 0 is skipped here because it takes the remainder below. Example: one
                    // existing move at 65535 plus the new 655 gives a total of 66190 and a ratio
                    // of about 0.9901. The new move becomes 648 after truncation, and move 0 gets
                    // 65535 - 648 = 64887.
                    for (int i = 1; i <= oldNum; i++)
                    {
                        newFreq[i] = (ushort)(ratio * newFreq[i]);
                        totalFreq += newFreq[i];
                    }

                    // 最善手を残りにする
                    newFreq[0] = (ushort)(0xFFFF - totalFreq);
                }

                // The fresh arrays are one entry longer, and size grows by 4 below, so (size - 9)
                // / 4 stays equal to the move count.
                bookPos[iBookFile][bookPos_id].bmove = new ushort[oldNum + 1];
                bookPos[iBookFile][bookPos_id].freq = new ushort[oldNum + 1];
                for (int i = 0; i <= oldNum; i++)
                {
                    bookPos[iBookFile][bookPos_id].bmove[i] = newBmove[i];
                    bookPos[iBookFile][bookPos_id].freq[i] = newFreq[i];
                }

                bookPos[iBookFile][bookPos_id].size += 4;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "addJoseki"); }
            return retval;
        }

        /// <summary>
        /// Unpacks a 16-bit move: bits 0-6 are the destination, bits 7-13 the source (81 and above
        /// mean a drop), and bit 14 promotion. Packed squares are dan index * 9 + suji index, where
        /// the suji index is 9 - suji. Moves for turn 1 are rotated back, and flipped moves are
        /// mirrored. Output squares are (suji - 1) * 9 + dan, and a drop source becomes the code
        /// minus 81 plus 82 for turn 0 or 98 for turn 1.
        /// </summary>
        private void bookmove2move(int book_move, int turn, bool flipped, out int from, out int to, out bool promote)
        {
            to = book_move & 0x7F;
            from = (book_move >> 7) & 0x7F;
            promote = (book_move & 0x4000) != 0;

            int to_dan_index = to / 9;
            int to_suji_index = to % 9;
            int from_dan_index;
            int from_suji_index;
            if (from < 81)
            {
                from_dan_index = from / 9;
                from_suji_index = from % 9;
            }
            else
            {
                from_dan_index = 0;
                from_suji_index = 0;
            }
            if (turn == 1)
            {
                to_dan_index = 8 - to_dan_index;
                to_suji_index = 8 - to_suji_index;
                if (from < 81)
                {
                    from_dan_index = 8 - from_dan_index;
                    from_suji_index = 8 - from_suji_index;
                }
            }
            if (flipped)
            {
                to_suji_index = 8 - to_suji_index;
                if (from < 81)  { from_suji_index = 8 - from_suji_index; }
            }

            // Example: a packed destination of 47 gives dan index 5 and suji index 2, so suji is
            // 7, dan is 6, and to = 6 * 9 + 6 = 60.
            int to_suji_2 = 9 - to_suji_index;
            int to_dan_2 = to_dan_index + 1;
            to = ((to_suji_2 - 1) * 9) + to_dan_2;
            if (from < 81)
            {
                int from_suji_2 = 9 - from_suji_index;
                int from_dan_2 = from_dan_index + 1;
                from = ((from_suji_2 - 1) * 9) + from_dan_2;
            }
            else  { from = from - 81 + (turn == 0 ? 82 : 98); }
        }

        /// <summary>
        /// This is the inverse of bookmove2move, with suji and dan running from 1 to 9; a source
        /// with suji or dan of 0 is a drop. Example: 7-7 to 7-6 for turn 0 gives from = 6 * 9 + 2 =
        /// 56 and to = 5 * 9 + 2 = 47, packed as 56 &lt;&lt; 7 | 47 = 7215.
        /// </summary>
        private ushort move2bookmove(int turn, bool flipped, int fromsuji, int fromdan, int tosuji, int todan, int koma, bool promote)
        {
            // 10 - x rotates the board 180 degrees, so the second player's moves are stored as if
            // seen by the first player.
            if (turn == 1)  // 後手ならひっくり返し
            {
                tosuji = 10 - tosuji;
                todan = 10 - todan;
                if (fromsuji > 0 && fromdan > 0)
                {
                    fromsuji = 10 - fromsuji;
                    fromdan = 10 - fromdan;
                }
            }
            if (flipped)  // 左右反対ならひっくり返し
            {
                tosuji = 10 - tosuji;
                if (fromsuji > 0 && fromdan > 0)  { fromsuji = 10 - fromsuji; }
            }

            // A drop source is 81 plus the low four bits of koma - 1.
            int from = fromsuji > 0 && fromdan > 0 ? (fromdan - 1) * 9 + (9 - fromsuji) : 81 + ((koma - 1) & 15);
            int to = (todan - 1) * 9 + (9 - tosuji);

            return (ushort)((promote ? 0x4000 : 0) | (from << 7) | to);
        }

        /// <summary>
        /// The dialog value is read as a percentage and stored as value * 0xFFFF / 100. For
        /// example, 50 gives the decimal 32767.5, and the cast to ushort truncates it to 32767.
        /// </summary>
        private void mnuEditJoseki_Click(object sender, EventArgs e)
        {
            EditBook dlg = new EditBook();

            dlg.nudFreq.Value = aryDBmove[iDBmove, 3];
            dlg.nudFreq.Select(0, 3);
            // This is the selected move's stored frequency before the edit, from column 2 as
            // filled by calcBook_Bonanza.
            int maxFreqOld = aryDBmove[iDBmove, 2];
            int freq = (int)dlg.nudFreq.Value;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if ((int)dlg.nudFreq.Value != freq)  { isBookModified = true; }
                if (dlg.nudFreq.Value == 0)  { delBookDB(iDBmove); }
                else
                {
                    bookPos[iBookFile][bookPos_id].freq[iDBmove] = (ushort)(dlg.nudFreq.Value * 0xFFFF / 100);

                    // 残りの手の比を調整
                    double ratio = (double)(0xFFFF - bookPos[iBookFile][bookPos_id].freq[iDBmove]) / (0xFFFF - maxFreqOld);
                    // The other moves are scaled by (0xFFFF - new) / (0xFFFF - old), so they keep
                    // their proportions and fill what the edited move leaves. With a single move
                    // this loop changes nothing, and move 0 is set to 0xFFFF below.
                    for (int i = 0; i < numDBmove; i++)
                    {
                        if (i != iDBmove)  { bookPos[iBookFile][bookPos_id].freq[i] = (ushort)(ratio * bookPos[iBookFile][bookPos_id].freq[i]); }
                    }

                    // 誤差を最善手で吸収するよう処理
                    int totalFreq = 0;
                    for (int i = 1; i < numDBmove; i++)  { totalFreq += bookPos[iBookFile][bookPos_id].freq[i]; }
                    // Move 0 absorbs the rounding so the sum is exactly 0xFFFF. When move 0 is the
                    // one being edited, this remainder replaces the value entered.
                    bookPos[iBookFile][bookPos_id].freq[0] = (ushort)(0xFFFF - totalFreq);
                }

                // calcBook reloads aryDBmove from the changed record before the redraw.
                calcBook();
                reDrawAll();
            }
            dlg.Dispose();
        }

        private void mnuDelJoseki_Click(object sender, EventArgs e)
        {
            string strText = "選択した指し手を定跡から削除しますか。";
            if (MessageBox.Show(strText, "削除", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                isBookModified = true;
                delBookDB(iDBmove);
                calcBook();
                reDrawAll();
            }
        }

        /// <summary>
        /// Removes entry imove by shifting later entries left. The arrays keep their length, but
        /// the last slot drops out because size falls by 4 and readers take (size - 9) / 4 entries.
        /// numDBmove must still be the count from the last calcBook.
        /// </summary>
        private void delBookDB(int imove)
        {
            // 削除対象以降の配列データを新旧配列で共有（コピー）する
            for (int i = imove; i < numDBmove - 1; i++)
            {
                bookPos[iBookFile][bookPos_id].bmove[i] = bookPos[iBookFile][bookPos_id].bmove[i + 1];
                bookPos[iBookFile][bookPos_id].freq[i] = bookPos[iBookFile][bookPos_id].freq[i + 1];
            }
            bookPos[iBookFile][bookPos_id].size -= 4;

            if (numDBmove > 1)
            {
                // This rescales the remaining numDBmove - 1 entries to sum to 0xFFFF. Example:
                // 40000 and 20000 are scaled by 65535 / 60000, giving about 21845 for the second
                // entry, and the first takes the rest, about 43690.
                int totalFreq = 0;
                for (int i = 0; i < numDBmove - 1; i++)  { totalFreq += bookPos[iBookFile][bookPos_id].freq[i]; }
                double ratio = (double)0xFFFF / totalFreq;
                totalFreq = 0;
                for (int i = 1; i < numDBmove - 1; i++)
                {
                    bookPos[iBookFile][bookPos_id].freq[i] = (ushort)(ratio * bookPos[iBookFile][bookPos_id].freq[i]);
                    totalFreq += bookPos[iBookFile][bookPos_id].freq[i];
                }
                bookPos[iBookFile][bookPos_id].freq[0] = (ushort)(0xFFFF - totalFreq);
            }
        }

        /// <summary>
        /// n1 = floor(log2(1e9 * MaxHash / 48)) is the cap, and nr = 18 + floor(log2(max(1, sec *
        /// nthread / 5))). Example: sec 10 and nthread 5 give n2 = 10, log2 of about 3.32 and nr =
        /// 21, which is returned unless n1 is smaller.
        /// </summary>
        int hash_length(int sec, int nthread)
        {
            int n1 = (int)(Math.Log((1000000000 * (double)MaxHash / 48)) / Math.Log(2));
            int n2 = Math.Max(1, sec * nthread / 5);
            int nr = 18 + (int)(Math.Log(n2) / Math.Log(2));
            return Math.Min(nr, n1);
        }

        private void cboTime0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables both time inputs, 1 the node input and 2 the depth input; any other
            // index disables all of them.
            nudTimeA0.Enabled = nudTimeB0.Enabled = cboTime0.SelectedIndex == 0;
            nudNode0.Enabled = cboTime0.SelectedIndex == 1;
            nudDepth0.Enabled = cboTime0.SelectedIndex == 2;
        }

        private void cboTime1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the same mapping for the controls ending in 1.
            nudTimeA1.Enabled = nudTimeB1.Enabled = cboTime1.SelectedIndex == 0;
            nudNode1.Enabled = cboTime1.SelectedIndex == 1;
            nudDepth1.Enabled = cboTime1.SelectedIndex == 2;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, and the base Form
            // disposal runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
