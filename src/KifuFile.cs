/*
 * Converts a shogi game record between an in-memory form and the text of three record formats:
 * CSA, KIF and KI2. The in-memory form is a table of integer move rows plus a string array of
 * header fields. WriteKifu picks a string builder by format name and saves the result to a file.
 * ReadKifu takes text that is already loaded and passes it to the matching parser, which clears
 * the header array, fills move rows from index 0 and reports the move count, the ending word and
 * which side moved first. The columns the code uses are side (0 for 先手, 1 for 後手), from file and
 * rank (0,0 for a drop), to file and rank, piece code (plus 16 for 先手, plus 32 for 後手, bit 8 for
 * promotion), seconds spent, and that side's running total. Errors in each step are shown in a
 * message box and are not passed back.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MyBona
{
	/// <summary>
	/// Holds only static methods and keeps no state between calls, so each call works only through
	/// its arguments.
	/// </summary>
	class KifuFile
	{
        //棋譜ファイル書き込み
        public static void WriteKifu(String path,String fmt, int tesu, int[,] kifu,String[] header, String tailor)
		{
            // Passes a null board table, which only the KI2 branch reads, so this overload fits
            // CSA and KIF.
            WriteKifu(path, fmt, tesu, kifu, null, header, tailor);
        }
		public static void WriteKifu(String path,String fmt, int tesu, int[,] kifu,int[,] ban, String[] header, String tailor)
		{
            StreamWriter writer = null;

            try
			{
				// Opening with append false overwrites an existing file, and the text uses the
				// platform's default encoding.
				writer = new StreamWriter(path, false, Encoding.Default);
				// A format name other than "CSA", "KIF" or "KI2" leaves this empty, so the file is
				// created or emptied with no content.
				String str=String.Empty;
				if (fmt=="CSA") 
				{
					str = Kifu2CsaStr(tesu,kifu,header,tailor);
				}
				else if (fmt=="KIF") 
				{
					str = Kifu2KifStr(tesu,kifu,header,tailor);
				}
				else if (fmt=="KI2") 
				{
					str = Kifu2Ki2Str(tesu,kifu,ban, header,tailor);
				}
				writer.Write(str);
				writer.Flush();
			}
			catch (Exception ex) 
			{
				// Failures to open or write are reported here and swallowed, so the caller gets
				// nothing that tells it the save failed.
				MessageBox.Show(ex.Message,"棋譜保存エラー");
			}
			finally
			{
				//StreamWriter解放
				if (writer != null) 
				{
					// Closing in finally releases the file handle even after a write error.
					writer.Close();
				}
			}
		}

        //棋譜ファイル読込み
        public static void ReadKifu(String str, String fmt, out int tesu, int[,] kifu, String[] header, out String tailor, out Boolean sente0)
		{
            // The out values are set first so that a format name matching none of the three gives
            // zero moves, no ending and 先手 to move.
            tesu = 0;
			tailor = String.Empty;
			sente0 = true;
			if (fmt=="CSA") 
			{
				CsaStr2Kifu(str,out tesu,kifu,header,out tailor, out sente0);	
			}
			else if (fmt=="KIF") 
			{
				KifStr2Kifu(str,out tesu,kifu,header,out tailor,out sente0);	
			}
			else if (fmt=="KI2") 
			{
				Ki2Str2Kifu(str,out tesu,kifu,header,out tailor, out sente0);	
			}
		}

		//棋譜文字列作成(CSA)
		public static String Kifu2CsaStr(int tesu, int[,] kifu,String[] header, String tailor)
		{
            String result = String.Empty;
            try
			{
				// Indexed by the side column: 0 gives "+" and 1 gives "-".
				String[] turnMarks = {"+","-"};
				// Slot i is the prefix for header[i]. Slot 0 is skipped because the version line
				// is written as a fixed string, and slots 12 and 13 are empty, so a "PI" line or a
				// P1–P9 diagram stored there is written verbatim.
				String[] headerKeys = {"","N+","N-","$START_TIME:","$END_TIME:","$EVENT:","$SITE:","$TIME_LIMIT:","$TIME:","$OPENING:","$","$EVENT2:","",""};

                result += "V2.2\r\n";
				for (int i=1;i<headerKeys.Length;i++) 
				{
					if (header[i]!=String.Empty) 
					{
						result += headerKeys[i] + header[i] + "\r\n";
					}
				}
				// With a "PI" line the first mover is written as "+"; otherwise the side of row 0
				// is used, which needs row 0 to hold a side even when tesu is 0.
				if (header[12]=="PI") 
				{
					result = result + "+";
				}
				else
				{
					result = result + turnMarks[kifu[0,0]];
				}
				result += "\r\n";
				for (int i=0;i<tesu;i++) 
				{
					// Coordinates are written as single digits: from file, from rank, to file, to
					// rank. For example, side 0 moving from 7,7 to 7,6 gives "+7776" followed by
					// the piece text from Tool.koma2Str, and a drop writes its origin as "00".
					result += turnMarks[kifu[i,0]] + kifu[i,1] + kifu[i,2] + kifu[i,3] + kifu[i,4] + Tool.koma2Str(kifu[i,5],false) + "\r\n";
					// A time line is added only when the seconds are positive.
					if (kifu[i,7]>0) 
					{
						result += "T"+kifu[i,7] + "\r\n";
					}
				}
				// Japanese ending words map to CSA % codes; any other text, including empty,
				// writes no ending line.
				if (tailor=="投了")
				{
					result += "%TORYO\r\n";
				}
				else if (tailor =="中断")
				{
					result += "%CHUDAN\r\n";
				}
				else if (tailor =="千日手")
				{
					result += "%SENNICHITE\r\n";
				}
				else if (tailor =="持将棋")
				{
					result += "%JISHOGI\r\n";
				}
				else if (tailor =="反則負け")
				{
					result += "%ILLEGAL_MOVE\r\n";
				}
				else if (tailor =="時間切れ")
				{
					result += "%TIME_UP\r\n";
				}
				else if (tailor =="勝ち")
				{
					result += "%KACHI\r\n";
				}
				else if (tailor =="引き分け")
				{
					result += "%HIKIWAKE\r\n";
				}
				else if (tailor =="詰み")
				{
					result += "%TSUMI\r\n";
				}
				else if (tailor =="不詰")
				{
					result += "%FUZUMI\r\n";
				}
				else if (tailor =="待った")
				{
					result += "%MATTA\r\n";
				}
				else if (tailor =="エラー")
				{
					result += "%ERROR\r\n";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"CSA文字列作成");
			}
			return result;
		}

		//棋譜文字列分解(CSA)
		public static void CsaStr2Kifu(String strcsa, out int tesu, int[,] kifu, String[] header, out String tailor,out Boolean sente0)
		{
			tesu = 0;
			tailor = String.Empty;
			sente0 = true;
			try
			{
                // endCodes[k] and endNames[k] must stay aligned pair by pair, since the name at
                // the matching index is returned.
                String[] endCodes = { "%TORYO", "%CHUDAN", "%SENNICHITE", "%TIME_UP", "%ILLEGAL_MOVE", "%JISHOGI", "%KACHI", "%HIKIWAKE", "%MATTA", "%TSUMI", "%FUZUMI", "%ERROR" };
                String[] endNames = { "投了", "中断", "千日手", "時間切れ", "反則負け", "持将棋", "勝ち", "引き分け", "待った", "詰み", "不詰", "エラー" };

                // Splitting on '\n' and then trimming '\r' accepts both CRLF and LF line ends.
                String[] lines = strcsa.Split('\n');
				for (int i=0;i<lines.Length;i++) 
				{
					lines[i] = lines[i].Trim('\r');
				}
				int lineIndex = 0;
				for (int i=0;i<header.Length;i++) 
				{
					header[i] = String.Empty;
				}
				// Header lines are read up to the first line beginning with "+" or "-", which
				// names the side to move. "P+" and "P-" lines start with P and so stay in this
				// loop. The loop also stops at the last line.
				while ((!(lines[lineIndex].StartsWith("+"))) && (!(lines[lineIndex].StartsWith("-"))) && (lineIndex<lines.Length-1)) 
				{
					String line = lines[lineIndex++];
					if (line.Trim() == String.Empty) 
					{
						continue;
					}
					if (line.StartsWith("V")) 
					{
						header[0] = line;
					}
					else if (line.StartsWith("N+")) 
					{
						header[1] = line.Substring(2);
					}
					else if (line.StartsWith("N-")) 
					{
						header[2] = line.Substring(2);
					}
					else if (line.StartsWith("$START_TIME:")) 
					{
						header[3] = line.Substring(12);
					}
					else if (line.StartsWith("$END_TIME:")) 
					{
						header[4] = line.Substring(10);
					}
					else if (line.StartsWith("$EVENT:")) 
					{
						header[5] = line.Substring(7);
					}
					else if (line.StartsWith("$SITE:")) 
					{
						header[6] = line.Substring(6);
					}
					else if (line.StartsWith("$TIME_LIMIT:")) 
					{
						header[7] = line.Substring(12);
					}
					else if (line.StartsWith("$TIME:")) 
					{
						header[8] = line.Substring(6);
					}
					else if (line.StartsWith("$OPENING:")) 
					{
						header[9] = line.Substring(9);
					}
					else if (line.StartsWith("$EVENT2:")) 
					{
						// This test must come before the general "$" branch. It does not clash
						// with "$EVENT:" because its seventh character is '2', not ':'.
						header[11] = line.Substring(8);
					}
					else if (line.StartsWith("$")) 
					{
						// Any other "$" key lands in slot 10 with its key name kept, so "$NOTE:x"
						// is stored as "NOTE:x".
						header[10] = line.Substring(1);
					}
					else if (line == "PI") 
					{
						header[12] = line;
					}
					else if (line.StartsWith("P1")) 
					{
						// A P1 line starts a nine-row diagram, and lines are appended with CRLF up
						// to and including the P9 line.
						header[13] += line + "\r\n";
						do 
						{
							line = lines[lineIndex++];
							header[13] += line + "\r\n";
						} while (!(line.StartsWith("P9")));
					}
					else if ((line.StartsWith("P+")) || (line.StartsWith("P-"))) 
					{
						// Hand and placement lines are added to the same slot after any diagram.
						header[13] += line + "\r\n";
					}
				}
				// The line that ended the header loop names the first side to move, and moves must
				// alternate from it.
				String turn = lines[lineIndex++];
				sente0 = turn == "+";
				while (lineIndex<lines.Length) 
				{
					String moveLine = lines[lineIndex++];
					if (moveLine == string.Empty) 
					{
						continue;
					}
					// CSA comment lines start with a quote and are dropped.
					if (moveLine.StartsWith("'")) 
					{
						continue;
					}
					// A line may hold several comma-separated statements, so each token is
					// examined on its own.
					foreach (String token in moveLine.Split(','))
					{
						String item = token.Trim();
						if (item == String.Empty) 
						{
							continue;
						}
						String head = item.Substring(0,1);
						if (head=="%") 
						{
							// An unknown % code is kept as it is, and parsing stops at the first
							// ending token.
							tailor = item;
							for (int k=0;k<endCodes.Length;k++) 
							{
								if (item==endCodes[k]) 
								{
									tailor = endNames[k];
									break;
								}
							}
							return;
						}
						// A move token is seven characters: the sign, four coordinate digits and a
						// two-letter piece name.
						if (item.Length==7) 
						{
							if ((head=="+")||(head=="-")) 
							{
								// A sign that differs from the expected side throws, and the throw
								// is caught below; rows parsed before it stay in place and tesu
								// counts them.
								if (head!=turn) 
								{
									throw new Exception("先後(+-)エラー");
								}
								int fromSuji;
								int fromDan;
								int toSuji;
								int toDan;
								int koma;
								Tool.Csa2Move(item.Substring(1),out fromSuji,out fromDan,out toSuji,out toDan,out koma);
								kifu[tesu,0] = turn=="+"?0:1;
								kifu[tesu,1] = fromSuji;
								kifu[tesu,2] = fromDan;
								kifu[tesu,3] = toSuji;
								kifu[tesu,4] = toDan;
								// The piece value from Tool.Csa2Move gets the side offset: 16 for
								// "+" and 32 for "-".
								kifu[tesu,5] = koma + (turn=="+"?16:32);
								kifu[tesu,7] = 0;
								kifu[tesu,8] = 0;
								tesu++;
								turn = turn=="+"?"-":"+";
								continue;
							}
						}
						// A T token gives the seconds spent on the move just before it.
						if (item.Substring(0,1)=="T") 
						{
							int.TryParse(item.Substring(1),out kifu[tesu-1,7]);
							// Row tesu-3 is the same side's previous move, two plies back, so
							// column 8 becomes that side's running total. For example, after three
							// moves a T on row 2 gives kifu[2,8] = kifu[0,8] + kifu[2,7], while
							// rows 0 and 1 start from zero.
							kifu[tesu-1,8] = (tesu>2?kifu[tesu-3,8]:0) +kifu[tesu-1,7];
						}
					}
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,"CSA文字列分解");
			}
		}

		//棋譜文字列作成(KIF) +v2.9
		public static String Kifu2KifStr(int tesu, int[,] kifu,String[] header, String tailor)
		{
            String result = String.Empty;
            try
			{
				// Uses the same slot layout as the CSA table but with KIF labels; slot 13 has no
				// label because the diagram text is written as it is.
				String[] headerKeys = {"","先手：","後手：","開始日時：","終了日時：","棋戦：","場所：","持ち時間：","消費時間：","戦型：","備考：","*棋戦詳細：","手合割：",""};
                result += "# ----  Kifu for Windows 棋譜ファイル  ----\r\n";
				// Slots 3 to 12 come first and empty ones are skipped; the Length-1 bound excludes
				// slot 13.
				for (int k=3;k<headerKeys.Length-1;k++) 
				{
					if (header[k]!=String.Empty)
					{
						result += headerKeys[k] + header[k] + "\r\n";
					}
				}
				// Player names are always written, even when empty.
				for (int k=1;k<=2;k++) 
				{
					result += headerKeys[k] + header[k] + "\r\n";
				}
				if (header[13]!="") 
				{
					result = result + header[13] + "\r\n";
					// When a diagram is present, the side to move is taken from row 0.
					result = result +(kifu[0,0]==0?"先手番":"後手番")+"\r\n";
				}
				result += "手数----指手---------消費時間--\r\n";
				int[] totalTime = new int[2];
				for (int i=0;i<tesu;i++) 
				{
					// The previous destination lets Tool.Te2KIFStr produce the 同 form; the first
					// move passes 0,0.
					int prevSuji = i>0?kifu[i-1,3]:0;
					int prevDan = i>0?kifu[i-1,4]:0;
					String moveStr = Tool.Te2KIFStr(kifu[i,1],kifu[i,2],kifu[i,3],kifu[i,4],kifu[i,5],kifu[i,6],prevSuji,prevDan);
					// One-character promoted piece names are widened to their two-character forms;
					// teMake narrows them again on reading.
					moveStr = moveStr.Replace("杏","成香");
					moveStr = moveStr.Replace("圭","成桂");
					moveStr = moveStr.Replace("全","成銀");
					// Drops get four spaces and moves without 成 get two, padding the move text so
					// the time column lines up.
					if (moveStr.IndexOf("打")>=0) 
					{
						moveStr += "    ";
					}
					else if (moveStr.IndexOf("成")<0) 
					{
						moveStr += "  ";
					}
					// Totals are kept by move parity, not by the side column: even rows go to slot
					// 0 and odd rows to slot 1.
					totalTime[i%2==0?0:1] += kifu[i,7];
					int hours = totalTime[i%2==0?0:1] /3600;
					int minutes = (totalTime[i%2==0?0:1] - 3600 * hours) / 60;
					int seconds = totalTime[i%2==0?0:1] % 60;
					// Per-move time is mm:ss and the total is hh:mm:ss. For example, 75 seconds
					// with a total of 3725 gives "(01:15/01:02:05)", since 3725/3600 = 1,
					// (3725−3600)/60 = 2 and 3725%60 = 5.
					String timeStr = String.Format("({0:00}:{1:00}/{2:00}:{3:00}:{4:00})",kifu[i,7]/60,kifu[i,7]%60,hours,minutes,seconds);
					result += (i+1).ToString().PadLeft(4) + " " + moveStr + " " + timeStr + "\r\n";
				}
				if (tailor!=String.Empty) 
				{
					// The ending gets its own numbered line after the last move.
					result += (tesu+1).ToString().PadLeft(4) + " " + tailor + "\r\n";
				}
				// In a handicap record every 先手 and 後手 in the whole text, labels included, becomes
				// 下手 and 上手; both readers map these back.
				if (header[12]!=String.Empty && header[12]!="平手") 
				{
					result = result.Replace("先手","下手");
					result = result.Replace("後手","上手");
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,"KIF文字列作成");
			}
			return result;
		}

		//棋譜文字列分解(KIF) +v2.9
		public static void KifStr2Kifu(String strkif, out int tesu, int[,] kifu, String[] header, out String tailor, out Boolean sente0)
		{
			tesu = 0;
			tailor = String.Empty;
			sente0 = true;
			try 
			{
				// Tracks whose move comes next; 手合割 and 先手番/後手番 lines reset it.
				Boolean sente = true;
				String[] lines = strkif.Split('\n');
				for (int k=0;k<lines.Length;k++) 
				{
					// Trimming and mapping the handicap names first means the tests below only
					// ever see 先手 and 後手.
					lines[k] = lines[k].Trim('\r').Trim().Replace("下手","先手").Replace("上手","後手");
				}
				for (int k=0;k<header.Length;k++) 
				{
					header[k] = String.Empty;
				}
				int lineIndex = 0;
                // The loop stops at the "手数-" line that heads the move list without consuming it.
                while (!lines[lineIndex].StartsWith("手数-"))
                {
                    String line = lines[lineIndex++];
                    if (line == "" || line.StartsWith("#") || line.StartsWith("&"))
                    {
                        continue;
                    }
                    else if (line.StartsWith("*棋戦詳細："))
                    {
                        header[11] = line.Substring(6).Trim();
                    }
                    else if (line.StartsWith("*"))
                    {
                        continue;
                    }
                    else if (line.StartsWith("先手："))
                    {
                        header[1] = line.Substring(3).Trim();
                    }
                    else if (line.StartsWith("後手："))
                    {
                        header[2] = line.Substring(3).Trim();
                    }
                    else if (line.StartsWith("開始日時："))
                    {
                        header[3] = line.Substring(5).Trim();
                    }
                    else if (line.StartsWith("終了日時："))
                    {
                        header[4] = line.Substring(5).Trim();
                    }
                    else if (line.StartsWith("棋戦："))
                    {
                        header[5] = line.Substring(3).Trim();
                    }
                    else if (line.StartsWith("場所："))
                    {
                        header[6] = line.Substring(3).Trim();
                    }
                    else if (line.StartsWith("持ち時間："))
                    {
                        header[7] = line.Substring(5).Trim();
                    }
                    else if (line.StartsWith("消費時間："))
                    {
                        header[8] = line.Substring(5).Trim();
                    }
                    else if (line.StartsWith("戦型："))
                    {
                        header[9] = line.Substring(3).Trim();
                    }
                    else if (line.StartsWith("備考："))
                    {
                        header[10] = line.Substring(3).Trim();
                    }
                    else if (line.StartsWith("手合割："))
                    {
                        // Only 平手 makes 先手 move first; any other name makes 後手 move first unless a
                        // later 先手番/後手番 line overrides it.
                        header[12] = line.Substring(4).Trim();
                        sente0 = sente = (header[12] == "平手");
                    }
                    else if (line.StartsWith("後手の持駒："))
                    {
                        // The diagram runs from this line through the 先手の持駒 line and is kept as
                        // text in slot 13. Reading also stops once the second-to-last line has
                        // been read.
                        header[13] = line + "\r\n";
                        while (true)
                        {
                            line = lines[lineIndex++];
                            header[13] += line + "\r\n";
                            if (line.StartsWith("先手の持駒："))
                            {
                                break;
                            }
                            if (lineIndex >= lines.Length - 1)
                            {
                                break;
                            }
                        }
                    }
                    else if (line.StartsWith("先手番") || line.StartsWith("後手番"))
                    {
                        sente0 = sente = line.StartsWith("先手番");
                    }
                }
				// Skips the "手数-" line.
				lineIndex++;
				int prevSuji=0;
				int prevDan=0;
				while (lineIndex<lines.Length) 
				{
					String moveLine = lines[lineIndex++];
					if (moveLine == "") 
					{
						continue;
					}
					if (moveLine.StartsWith("&")) 
					{
						continue;
					}
					if (moveLine.StartsWith("#")) 
					{
						continue;
					}
					if (moveLine.StartsWith("*")) 
					{
						continue;
					}
					// A 変化 line starts a variation, so only the main line before it is read.
					if (moveLine.StartsWith("変化")) 
					{
						break;
					}
					// Empty tokens are skipped, so column counts only the non-empty ones: number,
					// move, then time.
					String[] tokens = moveLine.Split(' ');
					int column=0;
					for (int t=0;t<tokens.Length;t++) 
					{
						if (tokens[t]==""||tokens[t]=="　") 
						{
							continue;
						}
						if (column==0) 
						{
							int num=0;
							int.TryParse(tokens[t],out num);
							// A line whose first number is not the next move number is ignored.
							if (num!=tesu+1) 
							{
								break;
							}
							column ++;
						}
						else if (column==1) 
						{
							String move = tokens[t];
							// An ending word stops parsing at once and is stored unchanged.
							if (move=="投了" || move=="中断" || move=="千日手" || move=="持将棋" || move=="反則勝ち" || move=="反則負け" || move=="詰み" || move=="時間切れ" || move=="勝ち" || move=="引き分け" || move=="待った" || move=="不詰" || move=="エラー") 
							{
								tailor = move;
								return;
							}
							kifu[tesu,0] = sente?0:1;
							sente = !sente;
							// After teMake the text has a fixed shape. For example, "７六歩(77)" has
							// its destination in characters 0–1, the piece 歩 at 2 and the origin
							// 7,7 at 4–5.
							move = teMake(move);
							if (move.Substring(0,2)!="同　") 
							{
								// The flag is false for the file digit and true for the rank
								// numeral, matching the order of the two characters.
								kifu[tesu,3] = Tool.Jp2Num(move.Substring(0,1),false);
								kifu[tesu,4] = Tool.Jp2Num(move.Substring(1,1),true);
							}
							else
							{
								kifu[tesu,3] = prevSuji;
								kifu[tesu,4] = prevDan;
							}
							kifu[tesu,5] = Tool.str2Koma(move.Substring(2,1),true) + (kifu[tesu,0]==0?16:32);
							if (move.Substring(3,1)=="打") 
							{
								kifu[tesu,1] = kifu[tesu,2] = 0;
							}
							else if (move.Substring(3,1)=="成")
							{
								// With 成 the origin shifts right by one character, so "２二角成(88)"
								// reads 8,8 from characters 5–6; bit 8 marks the promotion.
								kifu[tesu,1] = Int32.Parse(move.Substring(5,1));
								kifu[tesu,2] = Int32.Parse(move.Substring(6,1));
								kifu[tesu,5] |= 8;
							}
							else
							{
								kifu[tesu,1] = Int32.Parse(move.Substring(4,1));
								kifu[tesu,2] = Int32.Parse(move.Substring(5,1));
							}
							prevSuji = kifu[tesu,3];
							prevDan = kifu[tesu,4];
							// A row must have side 0–1, origin 0–9, destination 1–9 and piece
							// 17–47. Otherwise the move text is thrown, and the rows already
							// counted are kept.
							if (kifu[tesu,0]<0 || 1<kifu[tesu,0] || 
								kifu[tesu,1]<0 || 9<kifu[tesu,1] || 
								kifu[tesu,2]<0 || 9<kifu[tesu,2] || 
								kifu[tesu,3]<1 || 9<kifu[tesu,3] || 
								kifu[tesu,4]<1 || 9<kifu[tesu,4] || 
								kifu[tesu,5]<16+1 || 32+15<kifu[tesu,5]) 
							{
								throw new Exception(move);
							}
							kifu[tesu,7] = 0;
							kifu[tesu,8] = 0;
							tesu++;
							column++;
							continue;
						}
						else if (column==2) 
						{
							String timeStr = tokens[t];
							// A one-digit minute is padded with a space, as in "( 0:12/00:00:12)",
							// so splitting on spaces leaves a lone "(" token.
							if (timeStr=="(") 
							{
								continue;
							}
							timeStr = timeStr.Trim('(',')');
							// Only this move's minutes and seconds are used, and an unparseable
							// part becomes 0. The running total is recomputed the same way as in
							// the CSA reader.
							String[] parts = timeStr.Split(':','/');
							if (parts.Length<2) 
							{
								break;
							}
							int minutes;
							int.TryParse(parts[0],out minutes);
							int seconds;
							int.TryParse(parts[1],out seconds);
							kifu[tesu-1,7] = 60*minutes + seconds;
							kifu[tesu-1,8] = (tesu>2?kifu[tesu-3,8]:0) +kifu[tesu-1,7];
							break;
						}
					}
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,"KIF文字列分解");
			}
		}

		//棋譜文字列作成(KI2) +v2.9
		public static String Kifu2Ki2Str(int tesu, int[,] kifu, int[,] ban, String[] header,String tailor)
		{
            String result = String.Empty;
            try
			{
				String[] headerKeys = {"","先手：","後手：","開始日時：","終了日時：","棋戦：","場所：","持ち時間：","消費時間：","戦型：","備考：","*棋戦詳細：","手合割：",""};
				for (int k=3;k<headerKeys.Length-1;k++) 
				{
					// 平手 is left out of the KI2 header.
					if (k==12 && header[k]=="平手") 
					{
						continue;
					}
					if (headerKeys[k]!="" && header[k]!="") 
					{
						result = result + headerKeys[k] + header[k] + "\r\n";
					}
				}
				for (int k=1;k<=2;k++) 
				{
					result = result + headerKeys[k] + header[k] + "\r\n";
				}
				if (header[13]!="") 
				{
					result = result + header[13] + "\r\n";
					result = result +(kifu[0,0]==0?"先手番":"後手番")+"\r\n";
				}
				result += "\r\n";
				// An 11×11 board indexed by file*11+rank, with files and ranks 1–9 inside a
				// border.
				int[] board = new int[11*11];
				for (int i=0;i<tesu;i++) 
				{
					for (int suji=0;suji<=10;suji++) 
					{
						for (int dan=0;dan<=10;dan++) 
						{
							// Row i of ban supplies the 81 squares at index (file-1)*9+rank, and
							// border cells get 48.
							board[suji*11+dan] = (1<=suji && suji<=9 && 1<=dan && dan<=9?ban[i,(suji-1)*9+dan]:48);
						}
					}
					int prevSuji = i>0?kifu[i-1,3]:0;
					int prevDan = i>0?kifu[i-1,4]:0;
					result += kifu[i,0]==0?"▲":"△";
					// The board and the previous destination are passed so that Tool.Te2KI2Str can
					// write the move.
					result += Tool.Te2KI2Str(kifu[i,1],kifu[i,2],kifu[i,3],kifu[i,4],kifu[i,5],kifu[i,6],prevSuji,prevDan,board);
					// Moves are joined by spaces, with a line break after rows 7, 15, 23 and so
					// on, and after the last move.
					if (i%8==7 || i==tesu-1) 
					{
						result += "\r\n";
					}
					else
					{
						result += " ";
					}

				}
				if (tailor=="投了" || tailor=="時間切れ" || tailor=="詰み" || tailor=="反則負け") 
				{
					// For these endings the winner is the side that made the last move. This needs tesu ≥ 1.
					result = result + "まで"+tesu+"手で"+(tailor=="時間切れ"?"時間切れにより":"")+(kifu[tesu-1,0]==0?"先手":"後手")+(tailor=="反則負け"?"の反則勝ち":"の勝ち")+"\r\n";
				}
				else if (tailor =="中断" || tailor =="千日手" || tailor =="持将棋") 
				{
					// These endings have no winner and are written under their own name; other
					// ending words add no closing line.
					result = result + "まで"+tesu+"手で"+tailor+"\r\n";
				}
				if (header[12]!=String.Empty && header[12]!="平手") 
				{
					result = result.Replace("先手","下手");
					result = result.Replace("後手","上手");
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,"KI2文字列作成");
			}
			return result;
		}
		
		//棋譜文字列分解(KI2) +v2.9
		public static void Ki2Str2Kifu(String strki2,out int tesu, int[,] kifu, String[] header, out String tailor, out Boolean sente0)
		{
            tesu = 0;
			tailor = String.Empty;
			sente0 = true;
			try 
			{
				Boolean sente = true;
				String[] lines = strki2.Split('\n');
				for (int k=0;k<lines.Length;k++) 
				{
					// ▽ is also mapped to △, so only ▲ and △ mark moves.
					lines[k] = lines[k].Trim('\r').Trim().Replace("下手","先手").Replace("上手","後手").Replace("▽","△");
				}
				int lineIndex=0;
				for (int k=0;k<header.Length;k++) 
				{
					header[k] = String.Empty;
				}
				while (!(lines[lineIndex].StartsWith("▲") || lines[lineIndex].StartsWith("△")) && (lineIndex<lines.Length-1)) 
				{
					String line = lines[lineIndex++];
					if (line == string.Empty) 
					{
						continue;
					}
					if (line.StartsWith("#")) 
					{
						continue;
					}
					if (line.StartsWith("&")) 
					{
						continue;
					}
					if (line.StartsWith("*棋戦詳細：")) 
					{
						header[11] = line.Substring(6).Trim();
					}
					// Any other * line is a comment, including the 棋戦詳細 line already stored above.
					if (line.StartsWith("*")) 
					{
						continue;
					}
					if (line.StartsWith("先手：")) 
					{
						header[1] = line.Substring(3).Trim();
					}
					else if (line.StartsWith("後手：")) 
					{
						header[2] = line.Substring(3).Trim();
					}
					else if (line.StartsWith("開始日時：")) 
					{
						header[3] = line.Substring(5).Trim();
					}
					else if (line.StartsWith("終了日時：")) 
					{
						header[4] = line.Substring(5).Trim();
					}
					else if (line.StartsWith("棋戦：")) 
					{
						header[5] = line.Substring(3).Trim();
					}
					else if (line.StartsWith("場所：")) 
					{
						header[6] = line.Substring(3).Trim();
					}
					else if (line.StartsWith("持ち時間：")) 
					{
						header[7] = line.Substring(5).Trim();
					}
					else if (line.StartsWith("消費時間：")) 
					{
						header[8] = line.Substring(5).Trim();
					}
					else if (line.StartsWith("戦型：")) 
					{
						header[9] = line.Substring(3).Trim();
					}
					else if (line.StartsWith("備考：")) 
					{
						header[10] = line.Substring(3).Trim();
					}
					else if (line.StartsWith("手合割：")) 
					{
						// Unlike the KIF reader, this does not set the first mover; the mark on
						// the first move line does.
						header[12] = line.Substring(4).Trim();
					}
					else if (line.StartsWith("後手の持駒：")) 
					{
						header[13] = line + "\r\n";
						while (true) 
						{
							line = lines[lineIndex++];
							header[13] += line + "\r\n";
							if (line.StartsWith("先手の持駒：")) 
							{
								break;
							}
							if (lineIndex >= lines.Length) 
							{
								break;
							}
						}
					}
					else if (line.StartsWith("先手番") || line.StartsWith("後手番")) 
					{
						sente0 = sente = line.StartsWith("先手番");
					}
				}
				int teai = Tool.Teai(header[12]);
				// Stopping on the last line means no move line was found, so the headers are kept
				// and zero moves are returned.
				if (lineIndex==lines.Length-1) 
				{
					return;
				}
				//initialban
				int[] board = new int[121];
				if (header[13]=="") 
				{
					int[] initBan = new int[82];
					// Without a diagram the start position is the handicap's initial board from
					// Tool.Teai and Tool.initialBan, indexed 1..81.
					Tool.initialBan(teai,initBan);
					for (int i=0;i<=10;i++) 
					{
						for (int j=0;j<=10;j++) 
						{
							board[i*11+j] = (1<=i && i<=9 && 1<=j && j<=9)?initBan[(i-1)*9+j]:48;
						}
					}
				}
				else
				{
					int rowCount=0;
					int[] rowKoma = new int[9];
					foreach (String row in header[13].Split('\n')) 
					{
						String rowStr = row.Trim('\r').Trim();
						// Only diagram lines starting with "|" are board rows, and the n-th such
						// line is rank n.
						if (!(rowStr.StartsWith("|"))) 
						{
							continue;
						}
						rowCount++;
						kifDanStr2Koma(rowStr.Substring(1,18),rowKoma);
						for (int f=1;f<=9;f++) 
						{
							// A row lists file 9 at its left, so f=9 reads rowKoma[0] and f=1
							// reads rowKoma[8].
							board[f*11+rowCount] = rowKoma[9-f];
						}
					}
				}
				// The first move line's mark fixes who moves first; after that the side
				// alternates, and later marks are not checked.
				sente0 = sente = lines[lineIndex].StartsWith("▲");
				// Room for up to four squares whose piece can reach the destination.
				int[] candSuji = new int[4];
				int[] candDan = new int[4];
				int prevSuji = 0;
				int prevDan = 0;
				while (lineIndex<lines.Length) 
				{
					String moveLine = lines[lineIndex++];
                    if (moveLine == string.Empty || moveLine.StartsWith("*") || moveLine.StartsWith("&"))
                    {
						continue;
					}
					// A result line ends the move list: a win by either side is stored as 投了, and
					// 反則勝ち is stored as 反則負け.
					if (moveLine.IndexOf("先手の勝ち")>=0 || moveLine.IndexOf("後手の勝ち")>=0 || moveLine.IndexOf("先手勝ち")>=0 || moveLine.IndexOf("後手勝ち")>=0) 
					{
						tailor = "投了";
						break;
					}
					if (moveLine.IndexOf("千日手")>=0) 
					{
						tailor = "千日手";
						break;
					}
					if (moveLine.IndexOf("中断")>=0) 
					{
						tailor = "中断";
						break;
					}
					if (moveLine.IndexOf("持将棋")>=0) 
					{
						tailor = "持将棋";
						break;
					}
					if (moveLine.IndexOf("反則勝ち")>=0) 
					{
						tailor = "反則負け";
						break;
					}
					if (!moveLine.StartsWith("▲") && !moveLine.StartsWith("△")) 
					{
						continue;
					}
					moveLine = moveLine.Replace("同 ","同　");
					// One line may hold many moves, and splitting on the marks, spaces and tabs
					// gives one token per move.
					String[] tokens = moveLine.Split(new Char[]{'▲','△',' ','\t'});
					for (int i=0;i<tokens.Length;i++) 
					{
						if (tokens[i]=="") 
						{
							continue;
						}
						if (tokens[i]=="投了") 
						{
							tailor = "投了";
							break;
						}
						kifu[tesu,0] = sente?0:1;
						sente = !sente;
						String move = tokens[i];
						move = teMake(move);
						if (move.Substring(0,2)!="同　") 
						{
							kifu[tesu,3] = Tool.Jp2Num(move.Substring(0,1),false);
							kifu[tesu,4] = Tool.Jp2Num(move.Substring(1,1),true);
						}
						else
						{
							kifu[tesu,3] = prevSuji;
							kifu[tesu,4] = prevDan;
						}
						// koma is the piece before any promotion and is used to find the origin;
						// the stored code gets bit 8 only when 成 appears.
						int koma = Tool.str2Koma(move.Substring(2,1),true) + (kifu[tesu,0]==0?16:32);
						kifu[tesu,5] = koma;
						if (move.IndexOf("打")>=0) 
						{
							kifu[tesu,1] = kifu[tesu,2] = 0;
						}
						else if (move.IndexOf("成")>=0)
						{
							kifu[tesu,5] |= 8;
						}
						// KI2 gives no origin, so every square holding koma is tested with
						// Tool.canMoveJump against the current board.
						int toPos = 11*kifu[tesu,3] + kifu[tesu,4];
						int count=0;
						for (int suji=1;suji<=9;suji++) 
						{
							for (int dan=1;dan<=9;dan++) 
							{
								int pos = 11*suji + dan;
								if (board[pos]==koma && Tool.canMoveJump(koma,pos,toPos,board)) 
								{
									candSuji[count] = suji;
									candDan[count] = dan;
									count++;
								}
							}
						}
						if (move.IndexOf("打")<0) 
						{
							// When no piece can reach the square and 打 is absent, the move is
							// stored as a drop with origin 0,0.
							if (count==0) 
							{
								kifu[tesu,1] = kifu[tesu,2] = 0;
							}
							else if (count==1) 
							{
								kifu[tesu,1] = candSuji[0];
								kifu[tesu,2] = candDan[0];
							}
							else
							{
								// sente has already flipped, so !sente is the mover's side; the
								// text after the piece, such as 右 or 直, selects the candidate.
								int index = numDet(move.Substring(3),!sente,count,candSuji,candDan,kifu[tesu,3],kifu[tesu,4]);
								kifu[tesu,1] = candSuji[index];
								kifu[tesu,2] = candDan[index];
							}
						}
						kifu[tesu,7] = 0;
						kifu[tesu,8] = 0;
						// The board is updated after each move so later origin searches see the
						// new position; a drop clears index 0, which is a border cell.
						board[11*kifu[tesu,1]+kifu[tesu,2]] = 0;
						board[11*kifu[tesu,3]+kifu[tesu,4]] = kifu[tesu,5];
						prevSuji = kifu[tesu,3];
						prevDan = kifu[tesu,4];
						if (kifu[tesu,0]<0 || 1<kifu[tesu,0] || 
							kifu[tesu,1]<0 || 9<kifu[tesu,1] || 
							kifu[tesu,2]<0 || 9<kifu[tesu,2] || 
							kifu[tesu,3]<1 || 9<kifu[tesu,3] || 
							kifu[tesu,4]<1 || 9<kifu[tesu,4] || 
							kifu[tesu,5]<16+1 || 32+15<kifu[tesu,5]) 
						{
							throw new Exception(tesu + ":"+move);
						}

						tesu++;
					}
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(ex.Message,"KI2文字列分解");
			}
		}
		
		//disp Board(KIF) +v2.9
		public static void kifDanStr2Koma(String str, int[] koma)
		{
			// Padding keeps all nine two-character cells in range when trailing cells are missing.
			str = str.PadRight(18);
            for (int i = 0; i < 9; i++)
            {
                koma[i] = 0;
                // " ・" is empty, a leading space marks a 先手 piece (+16) and a leading "v" marks a
                // 後手 piece (+32); any other cell stays 0. For example, "v香" becomes the lance code
                // plus 32.
                String s2 = str.Substring(2 * i, 2);
                if (s2 == " ・")
                {
                    koma[i] = 0;
                }
                else if (s2.Substring(0, 1) == " " || s2.Substring(0, 1) == "v")
                {
                    koma[i] = Tool.str2Koma(s2.Substring(1, 1), true) + (s2.Substring(0, 1) == " " ? 16 : 32);
                }
            }
		}
		
		//disp Komadai(CSA) +v2.9
		public static void str2Hand(String str, int[] hand)
		{
            for (int i = 0; i < hand.Length; i++)
            {
                hand[i] = 0;
            }
            // Text starting with なし means an empty hand, which stays all zero.
            if (str.StartsWith("なし")) {
				return;
			}
            String[] parts = str.Split('　', ' ');
			for (int i=0;i<parts.Length;i++) 
			{
				int index=0;
				int count = 0;
				String part = parts[i];
				if (part.Length>0) 
				{
					// Each part is a piece character, optionally followed by a numeral count. For
					// example, "歩三" sets hand[code of 歩 − 1] to 3, and "角" alone sets 1.
					index = Tool.str2Koma(part.Substring(0,1),true)-1;
					count = 1;
				}
				if (part.Length>1) 
				{
					count = Tool.Jp2Num(part.Substring(1),true);
				}
				hand[index] = count;
			}
		}
		
		private static String teMake(String str)
		{
            String result = str;
            result = result.Replace("成香", "杏");
            result = result.Replace("成桂", "圭");
            result = result.Replace("成銀", "全");
            result = result.Replace("王", "玉");
            result = result.Replace("竜", "龍");
            result = result.Replace("不成", "");
            result = result.Replace("行", "上");
            result = result.Replace("下", "引");
            if (result.IndexOf("同　") < 0 && result.IndexOf("同") >= 0)
            {
                result = result.Replace("同", "同　");
            }
			return result;
		}
		
		/// <summary>
		/// Picks one of movenum candidate origins from the suffix det, where sente is the mover's
		/// side. For 先手, 右 means a smaller file and 上 means moving to a smaller rank, and each test
		/// is mirrored for 後手. If a test matches no candidate, the method falls through and returns
		/// 0.
		/// </summary>
		private static int numDet(String det, Boolean sente, int movenum, int[] fromsuji, int[] fromdan, int tosuji, int todan)
		{
            // No suffix picks the first candidate.
            if (det == "") {
				return 0;
			}
			// Compound words are tested first because they also start with 右 or 左, which are
			// tested later.
			if (det.StartsWith("右引")) 
			{
				for (int i=0;i<movenum;i++) 
				{
					// For 先手 the origin must be on a smaller file and a smaller rank than the
					// destination, so the piece comes from the right and moves back.
					if (sente && fromsuji[i]<tosuji && fromdan[i]<todan || !sente && fromsuji[i]>tosuji && fromdan[i]>todan) 
					{
						return i;
					}
				}
			}
			else if (det.StartsWith("左引")) 
			{
				for (int i=0;i<movenum;i++) 
				{
					if (sente && fromsuji[i]>tosuji && fromdan[i]<todan || !sente && fromsuji[i]<tosuji && fromdan[i]>todan) 
					{
						return i;
					}
				}
			}
			else if (det.StartsWith("右上")) 
			{
				for (int i=0;i<movenum;i++) 
				{
					if (sente && fromsuji[i]<tosuji && fromdan[i]>todan || !sente && fromsuji[i]>tosuji && fromdan[i]<todan) 
					{
						return i;
					}
				}
			}
			else if (det.StartsWith("左上")) 
			{
				for (int i=0;i<movenum;i++) 
				{
					if (sente && fromsuji[i]>tosuji && fromdan[i]>todan || !sente && fromsuji[i]<tosuji && fromdan[i]<todan) 
					{
					    return i;
					}
				}
			}
			else if (det.StartsWith("引")) 
			{
				for (int i=0;i<movenum;i++) 
				{
					if (sente && fromdan[i]<todan || !sente && fromdan[i]>todan) 
					{
						return i;
					}
				}
			}
			else if (det.StartsWith("上")) 
			{
				for (int i=0;i<movenum;i++) 
				{
					if (sente && fromdan[i]>todan || !sente && fromdan[i]<todan) 
					{
						return i;
					}
				}
			}
			else if (det.StartsWith("寄")) 
			{
				// 寄 is a sideways move, so the origin rank equals the destination rank.
				for (int i=0;i<movenum;i++) 
				{
					if (fromdan[i]==todan) 
					{
						return i;
					}
				}
			}
			else
			{
				if (det.StartsWith("右")) 
				{
                    // Picks the rightmost candidate from the mover's view: the smallest file for
                    // 先手, starting from 10, and the largest for 後手, starting from 0. For example,
                    // 先手 candidates on files 2 and 8 return the index of the file-2 candidate.
                    int maxsuji = sente ? 10 : 0;
					int maxi = 0;
					for (int i=0;i<movenum;i++) 
					{
						if (sente && fromsuji[i]<maxsuji || !sente && fromsuji[i]>maxsuji) 
						{
							maxsuji = fromsuji[i];
							maxi = i;
						}
					}
					return maxi;
				}
				else if (det.StartsWith("左")) 
				{
                    // The mirror of 右: the largest file for 先手 and the smallest for 後手.
                    int minsuji = sente ? 0 : 10;
					int mini = 0;
					for (int i=0;i<movenum;i++) 
					{
						if (sente && fromsuji[i]>minsuji || !sente && fromsuji[i]<minsuji) 
						{
							minsuji = fromsuji[i];
							mini = i;
						}
					}
					return mini;
				}
				else if (det.StartsWith("直")) 
				{
					// 直 picks the candidate on the destination's file that moves straight forward.
					for (int i=0;i<movenum;i++) 
					{
						if (fromsuji[i]==tosuji) 
						{
							if (sente && fromdan[i]>todan || !sente && fromdan[i]<todan) 
							{
								return i;
							}
						}
					}
				}
				else
				{
					// An unknown suffix is reported and the first candidate is used.
					MessageBox.Show("KI2キーワードエラー:"+det,"KifuFile.numDet");
				}
			}
			return 0;
		}
	}
}
