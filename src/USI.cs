/*
 * Converts between USI text and the program's integer records: SFEN positions to and from ban
 * (squares 1 to 81) and dai (hand counts indexed by piece code), and move strings to and from kifu
 * rows. Piece codes come from strUSIpiece, where code c is entry c-16. strUSIkifu2Kifu replays
 * each parsed move on a board so the next lookup sees it. The parsers swallow exceptions and
 * return zeros, partial output or false.
 */
using System;

namespace MyBona {
    class USI {
        /// <summary>
        /// Codes 17 to 24 are the uppercase side's P, L, N, S, G, B, R, K; adding 8 gives the
        /// promoted form (17 P, 25 +P), and the lowercase side is 16 higher (33 p). Blank entries
        /// have no letter.
        /// </summary>
        private static string[] strUSIpiece = {
            "", "P", "L", "N", "S", "G", "B", "R", "K", "+P", "+L", "+N", "+S", "", "+B", "+R", "",
            "p", "l", "n", "s", "g", "b", "r", "k", "+p", "+l", "+n", "+s", "", "+b", "+r"
        };                                      
        /// <summary>
        /// Returns the code of a matching letter, e.g. "+R" gives 31; the empty check stops "" from
        /// matching blank entries, so unknown text returns 0.
        /// </summary>
        public static int strUSI2piece(string str) {
            for (int i = 0; i < strUSIpiece.Length; i++)
                if (str == strUSIpiece[i] && str != string.Empty) return i + 16;
            return 0;
        }
        /// <summary>
        /// Uppercase hand first (codes 23 down to 17), then lowercase (39 down to 33), with counts
        /// written only above 1: dai[17]=2 and dai[38]=1 give "2Pb"; an empty hand gives "-".
        /// </summary>
        private static string dai2USI(int[] dai) {
            string str = string.Empty;
            for (int i = 23; i >= 17; i--) {
                if (dai[i] > 1) str += dai[i].ToString();
                if (dai[i] > 0) str += strUSIpiece[i - 16];
            }
            for (int i = 39; i >= 33; i--) {
                if (dai[i] > 1) str += dai[i].ToString();
                if (dai[i] > 0) str += strUSIpiece[i - 16];
            }
            if (str == string.Empty) str = "-";
            return str;
        }
        /// <summary>
        /// Reading ban at 9*(dan-1)+suji makes the outer loop play the part of sfen2pos's dan (one
        /// '/' field) and the inner loop its suji from 9 down, so rows come out in the order
        /// sfen2pos reads them; runs of empty squares become a digit.
        /// </summary>
        public static string pos2sfen(int[] ban, int[] dai, int tesu) {
            string str = string.Empty;
            for (int suji = 1; suji <= 9; suji++) {
                int n = 0;
                for (int dan = 9; dan >= 1; dan--) {
                    int koma = ban[9 * (dan - 1) + suji];
                    if (koma == 0) n++;
                    else {
                        if (n > 0) {
                            str += n.ToString();
                            n = 0;
                        }
                        str += strUSIpiece[koma - 16];
                    }
                }
                if (n > 0) str += n.ToString();
                if (suji < 9) str += "/";                
            }
            // Even tesu puts 'b' to move; the move number is tesu+1, so tesu 0 with an empty hand
            // ends in "b - 1".
            str += " " + (tesu % 2 == 0 ? "b" : "w");
            str += " " + dai2USI(dai);
            str += " " + (tesu + 1).ToString();
            return str;
        }
        /// <summary>
        /// A zero from-square marks a drop. Board moves give "7g7f" for 7,7 to 7,6, adding "+" when
        /// promote is 1; drop letters are upper-cased, so code 33 also yields "P*5e".
        /// </summary>
        private static string move2USIstr(int fromsuji, int fromdan, int tosuji, int todan, int koma, int promote) {
            string str = string.Empty;
            if (fromsuji > 0 && fromdan > 0) {
                str = fromsuji.ToString() + (char)('a' + fromdan - 1) + tosuji.ToString() + (char)('a' + todan - 1);
                if (promote == 1) str += "+";
            } else { // *
                str = strUSIpiece[koma - 16].ToUpper() + "*" + tosuji.ToString() + (char)('a' + todan - 1);
            }

            return str;
        }
        /// <summary>
        /// Outputs start at 0 and stay so unless the string has 4 or 5 characters. A board move's
        /// piece is the from-square code plus 8 when '+' follows (17 becomes 25); a drop's
        /// uppercase letter gives 17 to 23, plus 16 for turn 1. The empty catch keeps the fields
        /// set before an exception.
        /// </summary>
        private static void USIstr2Move(string strusi, int[] ban, int turn, out int fromsuji, out int fromdan, out int tosuji, out int todan, out int koma, out int promote) {
            fromsuji = fromdan = tosuji = todan = koma = promote = 0;
            char[] ch;
            try {
                ch = strusi.ToCharArray();
                if (ch.Length < 4 || ch.Length > 5) koma = 0;
                else if (ch[1] != '*') { // 通常の指し手
                    fromsuji = ch[0] - '0';
                    fromdan = ch[1] - 'a' + 1;
                    tosuji = ch[2] - '0';
                    todan = ch[3] - 'a' + 1;
                    promote = (ch.Length > 4 && ch[4] == '+') ? 1 : 0;
                    koma = ban[9 * (fromsuji - 1) + fromdan] + (promote == 0 ? 0 : 8);
                } else { // 駒打
                    fromsuji = 0;
                    fromdan = 0;
                    tosuji = ch[2] - '0';
                    todan = ch[3] - 'a' + 1;
                    promote = 0;
                    koma = strUSI2piece(ch[0].ToString()) + (turn == 0 ? 0 : 16);
                }
            } catch { }
        }
        /// <summary>
        /// Only "startpos moves" followed by moves is read; otherwise nmove stays 0. Each move is
        /// parsed and then played with Tool.makeMove before the next, because USIstr2Move reads the
        /// moving piece from ban. An exception, such as kifu having too few rows, stops the loop
        /// with nmove counting the completed rows.
        /// </summary>
        public static void strUSIkifu2Kifu(string strusikifu, out int nmove, int[,] kifu) {
            nmove = 0;
            try {
                strusikifu = strusikifu.Trim();
                if (strusikifu.StartsWith("position ")) strusikifu = strusikifu.Substring("position ".Length);
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\s+");
                string[] strs = regex.Split(strusikifu);
                if (strs.Length < 3) return;
                if (strs[0] != "startpos") return;
                if (strs[1] != "moves") return;
                int[] ban = new int[82];
                int[] dai = new int[48];
                Tool.initialBan(0, ban);
                int turn = 0;
                for (int i = 0; i < strs.Length - 2; i++) {
                    // Column 0 is the side, columns 1 to 6 the from and to squares, piece and
                    // promote flag; columns 7 and 8 are cleared.
                    kifu[i, 0] = i % 2;
                    USIstr2Move(strs[i + 2], ban, turn, out kifu[i, 1], out kifu[i, 2], out kifu[i, 3], out kifu[i, 4], out kifu[i, 5], out kifu[i, 6]);
                    kifu[i, 8] = kifu[i, 7] = 0;
                    Tool.makeMove(ban, dai, kifu[i, 1], kifu[i, 2], kifu[i, 3], kifu[i, 4], kifu[i, 5]);
                    nmove++;
                    turn = 1 - turn;
                }
            } catch { }
        }
        /// <summary>
        /// Uses kifu columns 1 to 6; nmove 0 gives just "startpos".
        /// </summary>
        public static string kifu2USIstr(int nmove, int[,] kifu) {
            string str = "startpos";
            if (nmove > 0) {
                str += " moves";
                for (int i = 0; i < nmove; i++) {
                    int fromsuji = kifu[i, 1];
                    int fromdan = kifu[i, 2];
                    int tosuji = kifu[i, 3];
                    int todan = kifu[i, 4];
                    int koma = kifu[i, 5];
                    int promote = kifu[i, 6];
                    str += " " + move2USIstr(fromsuji, fromdan, tosuji, todan, koma, promote);
                }
            }
            return str;
        }
        /// <summary>
        /// Accepts an SFEN with or without "position " and "sfen". ban and dai are zeroed first, so
        /// a false return leaves them cleared or partly filled; fewer than four tokens, a board
        /// field without nine rows, or an exception gives false.
        /// </summary>
        public static bool sfen2pos(string sfen, ref int[] ban, ref int[] dai, ref bool sente) {
            try {
                sfen = sfen.Trim();
                if (sfen.StartsWith("position ")) sfen = sfen.Substring("position ".Length);
                string[] str = sfen.Split(' ');
                for (int d = 0; d < ban.Length; d++) ban[d] = 0;
                for (int d = 0; d < dai.Length; d++) dai[d] = 0;
                if (str.Length < 4) return false;
                int k = 0;
                // k counts the fields used: 0 board, 1 side, 2 hand; the move number and any later
                // fields are ignored, and empty tokens from doubled spaces don't advance k.
                for (int i = 0; i < str.Length; i++) {
                    if (str[i] == string.Empty || str[i] == "sfen") continue;
                    if (k == 0) {
                        string[] sfield = str[i].Split('/');
                        if (sfield.Length != 9) return false;
                        // Field dan-1 fills row dan from suji 9 down; '+' marks the next letter as
                        // promoted, and unknown letters store 0.
                        for (int dan = 1; dan <= 9; dan++) {
                            char[] ch = sfield[dan - 1].ToCharArray();
                            int suji = 9;
                            bool promote = false;
                            for (int j = 0; j < ch.Length; j++) {
                                char c = ch[j];
                                if ('1' <= c && c <= '9') {
                                    int n = int.Parse(c.ToString());
                                    for (int s = 0; s < n; s++) {                                        
                                        ban[9 * (suji - 1) + dan] = 0;
                                        suji--;
                                    }
                                } else if (c == '+') {
                                    promote = true;
                                    continue;
                                } else {
                                    string sc = (promote ? "+" : string.Empty) + c.ToString();
                                    ban[9 * (suji - 1) + dan] = USI.strUSI2piece(sc);
                                    suji--;
                                    promote = false;
                                }
                            }
                        }
                    } else if (k == 1) {
                        sente = (str[i] == "b");
                    } else if (k == 2) {
                        if (str[i] != "-") {
                            char[] ch = str[i].ToCharArray();
                            int n = 0;
                            for (int j = 0; j < ch.Length; j++) {
                                char c = ch[j];
                                // Digits make up a count of one or more digits, such as 10 for
                                // ten pawns; a letter without one is a single piece. The count
                                // applies to the next letter and then resets.
                                if ('0' <= c && c <= '9') {
                                    n = 10 * n + (c - '0');
                                    continue;
                                } else {
                                    // So 'P' adds to dai[17], 'b' to dai[38], and an unknown
                                    // letter to dai[0].
                                    int piece = USI.strUSI2piece(str[i].Substring(j, 1));
                                    dai[piece] += n == 0 ? 1 : n;
                                    n = 0;
                                }
                            }
                        }
                    }
                    k++;
                }
            } catch { return false; }
            return true;
        }
        /// <summary>
        /// Like USIstr2Move, but piece is the from-square code without the promotion offset and
        /// promote is a bool; a wrong length returns the zeros set above.
        /// </summary>
        public static void strUSI2move(string strusi, int[] ban, int turn, out int fromsuji, out int fromdan, out int tosuji, out int todan, out int piece, out bool promote) {
            fromsuji = 0;
            fromdan = 0;
            tosuji = 0;
            todan = 0;
            piece = 0;
            promote = false;
            try {
                char[] ch = strusi.ToCharArray();
                if (ch.Length < 4 || ch.Length > 5) return;
                if (ch[1] != '*') { // 通常の指し手
                    fromsuji = ch[0] - '0';
                    fromdan = ch[1] - 'a' + 1;
                    tosuji = ch[2] - '0';
                    todan = ch[3] - 'a' + 1;
                    piece = ban[9 * (fromsuji - 1) + fromdan];
                    promote = (ch.Length > 4 && ch[4] == '+');
                } else { // 駒打
                    fromsuji = 0;
                    fromdan = 0;
                    tosuji = ch[2] - '0';
                    todan = ch[3] - 'a' + 1;
                    piece = strUSI2piece(ch[0].ToString()) + (turn == 0 ? 0 : 16);
                    promote = false;
                }                
            } catch { }
        }
    }
}
