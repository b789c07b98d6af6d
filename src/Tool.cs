/*
 * Shared shogi helpers that work on plain int arrays. A piece code is its kind in the low four
 * bits, where the value 8 marks promotion, plus 16 for the first player or 32 for the second.
 * initialBan and makeMove build and update the 82-entry board together with a 48-entry hand array
 * indexed by piece code. The KI2 writer uses a separate 11 by 11 board whose frame squares hold
 * 48, so moves off the board fail by value. Te2KIFStr and Te2KI2Str render one move through toStr
 * and Num2Jp; the KI2 path lists rival pieces with canMoveJump and picks a word with direction,
 * which must agree with numDetSim. getHash reads one move's position out of per-move arrays and
 * mixes entries of two tables that the static constructor fills once.
 */
using System;

namespace MyBona
{
	/// <summary>
	/// 盤面・指し手表記・定跡ハッシュの共通処理
	/// 盤(82)は添字 (筋-1)*9+段、駒台(48)は駒コードを添字とする。
	/// KI2用の盤(121)は添字 筋*11+段、外枠は48。
	/// </summary>
	static class Tool
	{
		// 駒種(koma & 15)ごとの表記。13は存在しない
		private static readonly String[] jpNames = {"","歩","香","桂","銀","金","角","飛","玉","と","杏","圭","全","","馬","龍"};
		/// <summary>
		/// Indexed like jpNames, so koma &amp; 15 selects the CSA two-letter name; index 13 is
		/// empty in both tables.
		/// </summary>
		private static readonly String[] csaNames = {"","FU","KY","KE","GI","KI","KA","HI","OU","TO","NY","NK","NG","","UM","RY"};
		private const String zenDigits = "０１２３４５６７８９";
		private const String kanjiDigits = "〇一二三四五六七八九";
		private static readonly String[] teaiNames = {"平手","香落ち","角落ち","飛車落ち","飛香落ち","二枚落ち","四枚落ち","六枚落ち","八枚落ち","十枚落ち"};
		/// <summary>
		/// Index-aligned with teaiNames: Teai accepts either spelling and returns the shared index,
		/// which initialBan takes as its teai argument.
		/// </summary>
		private static readonly String[] teaiShort = {"平手","香落","角落","飛落","飛香","二枚","四枚","六枚","八枚","十枚"};
		// KI2の方向語（numDet が読める語）
		private static readonly String[] dirWords = {"上","引","寄","直","右","左","右上","右引","左上","左引"};

		// 定跡ハッシュ用の乱数表 [駒コード, 升] と [駒台コード, 枚数]
		private static readonly ulong[,] zobBan = new ulong[48, 82];
		/// <summary>
		/// The second index is a hand count from 0 to 18; getHash clamps counts into that range.
		/// </summary>
		private static readonly ulong[,] zobHand = new ulong[48, 19];

		/// <summary>
		/// The tables are filled in exactly this order, all squares then all counts for each k, so
		/// changing the loop order, the table sizes or the seed changes every value and therefore
		/// every key getHash returns.
		/// </summary>
		static Tool()
		{
			// 固定の種から splitmix64 で生成する（実行環境によらず同じ値になる）
			ulong seed = 0x4D79426F6E614B79UL;
			for (int k = 0; k < 48; k++)
			{
				for (int p = 0; p < 82; p++) zobBan[k, p] = nextRandom(ref seed);
				for (int n = 0; n < 19; n++) zobHand[k, n] = nextRandom(ref seed);
			}
		}

		/// <summary>
		/// Adds a fixed increment to state and scrambles the result with two xor-shift-multiply
		/// rounds; state is passed by ref so that successive calls continue one sequence.
		/// </summary>
		private static ulong nextRandom(ref ulong state)
		{
			// unchecked makes the additions and multiplications wrap modulo 2^64 even when the
			// build turns on overflow checking.
			unchecked
			{
				state += 0x9E3779B97F4A7C15UL;
				ulong z = state;
				z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
				z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
				return z ^ (z >> 31);
			}
		}

		private static int sq(int suji, int dan)
		{
			return (suji - 1) * 9 + dan;
		}

		//初期局面（teai: 0平手 1香落 2角落 3飛落 4飛香 5二枚 6四枚 7六枚 8八枚 9十枚）
		public static void initialBan(int teai, int[] ban)
		{
			for (int i = 0; i < ban.Length; i++) ban[i] = 0;
			int[] back = {2,3,4,5,8,5,4,3,2};	// 1筋から9筋へ 香桂銀金玉金銀桂香
			for (int suji = 1; suji <= 9; suji++)
			{
				ban[sq(suji,1)] = 32 + back[suji-1];
				ban[sq(suji,3)] = 32 + 1;
				ban[sq(suji,7)] = 16 + 1;
				ban[sq(suji,9)] = 16 + back[suji-1];
			}
			ban[sq(8,8)] = 16 + 6;
			ban[sq(2,8)] = 16 + 7;
			ban[sq(2,2)] = 32 + 6;
			ban[sq(8,2)] = 32 + 7;
			// 上手（後手）の駒を落とす
			if (teai == 1 || teai == 4) ban[sq(1,1)] = 0;
			// teai 5 and above all lose the bishop on 2二, and teai 3 and above the rook on 8二; for
			// example 飛香落ち (4) loses 1一 and 8二 but keeps the bishop.
			if (teai == 2 || teai >= 5) ban[sq(2,2)] = 0;
			if (teai >= 3) ban[sq(8,2)] = 0;
			// 四枚落ち以上は一段目を外側から香・桂・銀・金の順に左右1枚ずつ
			for (int k = 1; k <= teai - 5 && k <= 4; k++)
			{
				ban[sq(k,1)] = 0;
				ban[sq(10-k,1)] = 0;
			}
		}

		//手合割の文字列 → 手合番号（不明なら平手）
		public static int Teai(String str)
		{
			if (str == null) return 0;
			str = str.Trim();
			for (int i = 0; i < teaiNames.Length; i++)
			{
				if (str == teaiNames[i] || str == teaiShort[i]) return i;
			}
			return 0;
		}

		//同一局面か（盤・両者の持駒・手番）
		public static bool isSamePosition(int[] ban1, int[] dai1, bool sente1, int[] ban2, int[] dai2, bool sente2)
		{
			if (sente1 != sente2) return false;
			for (int i = 1; i <= 81; i++)
			{
				if (ban1[i] != ban2[i]) return false;
			}
			for (int i = 17; i <= 23; i++)
			{
				if (dai1[i] != dai2[i] || dai1[i + 16] != dai2[i + 16]) return false;
			}
			return true;
		}

		//指し手を盤に反映（koma は指した後の駒、移動元0,0は駒打ち）
		public static void makeMove(int[] ban, int[] dai, int fromSuji, int fromDan, int toSuji, int toDan, int koma)
		{
			int to = sq(toSuji, toDan);
			// A drop is recognised by a zero source coordinate and takes one piece of code koma
			// from dai, so koma must carry its side bit, e.g. 17 for a first-player pawn.
			if (fromSuji == 0 || fromDan == 0)
			{
				dai[koma]--;
			}
			else
			{
				// 取った駒は成りを戻し、先後を入れ替えて自分の駒台へ
				if (ban[to] != 0) dai[(ban[to] & ~8) ^ 48]++;
				// The capture step above turns, for example, a second-player 馬 (46) into 46 & ~8 =
				// 38 and then 38 ^ 48 = 22, a first-player 角 in hand.
				ban[sq(fromSuji, fromDan)] = 0;
			}
			ban[to] = koma;
		}

		//11×11盤で pos の駒 koma が toPos へ動けるか
		public static bool canMoveJump(int koma, int pos, int toPos, int[] board)
		{
			// A position p decodes as suji p / 11 and dan p % 11; destinations outside 1..9 or on
			// a frame square (48) are rejected before anything else.
			int fs = pos / 11, fd = pos % 11, ts = toPos / 11, td = toPos % 11;
			if (ts < 1 || 9 < ts || td < 1 || 9 < td || board[toPos] == 48) return false;
			int side = koma & 48;
			if ((board[toPos] & side) != 0) return false;	// 自駒の上には動けない
			int ds = Math.Abs(ts - fs);
			int dd = side == 32 ? td - fd : fd - td;	// 前進を正とする（後手は段の向きが逆）
			if (ds == 0 && dd == 0) return false;
			bool step = ds <= 1 && Math.Abs(dd) <= 1;
			bool diag = ds == Math.Abs(dd);
			bool orth = ds == 0 || dd == 0;
			switch (koma & 15)
			{
				case 1: return ds == 0 && dd == 1;
				case 2: return ds == 0 && dd > 0 && pathClear(pos, toPos, board);
				case 3: return ds == 1 && dd == 2;
				case 4: return step && dd != 0 && !(ds == 0 && dd == -1);	// 斜め後ろと前
				case 5: case 9: case 10: case 11: case 12:
					return step && !(ds == 1 && dd == -1);	// 斜め後ろ以外
				case 6: return diag && pathClear(pos, toPos, board);
				case 7: return orth && pathClear(pos, toPos, board);
				case 8: return step;
				case 14: return step || diag && pathClear(pos, toPos, board);
				case 15: return step || orth && pathClear(pos, toPos, board);
			}
			return false;
		}

		// 直線上で pos と toPos の間に駒がないか
		private static bool pathClear(int pos, int toPos, int[] board)
		{
			// The step is the sign of each coordinate difference, so both squares must lie on one
			// line; e.g. from 84 (7七) to 36 (3三) the step is -12, checking 72, 60 and 48.
			int inc = Math.Sign(toPos / 11 - pos / 11) * 11 + Math.Sign(toPos % 11 - pos % 11);
			for (int p = pos + inc; p != toPos; p += inc)
			{
				if (board[p] != 0) return false;
			}
			return true;
		}

		//数値 → 全角数字（kanji=false）または漢数字（kanji=true）
		public static String Num2Jp(int n, bool kanji)
		{
			String result = String.Empty;
			if (!kanji || n < 0 || 99 < n)
			{
				foreach (char c in n.ToString())
				{
					result += c == '-' ? "－" : zenDigits[c - '0'].ToString();
				}
				return result;
			}
			if (n < 10) return kanjiDigits[n].ToString();
			// 10..99: 十, 十八, 二十, 二十三 …
			if (n >= 20) result += kanjiDigits[n / 10];
			result += "十";
			if (n % 10 > 0) result += kanjiDigits[n % 10];
			return result;
		}

		//全角数字・漢数字・半角数字 → 数値（どちらの形式も受け付ける。解釈できなければ0）
		public static int Jp2Num(String s, bool kanji)
		{
			int total = 0;
			int current = 0;
			foreach (char c in s.Trim())
			{
				int d = zenDigits.IndexOf(c);
				if (d < 0) d = kanjiDigits.IndexOf(c);
				if (d < 0 && '0' <= c && c <= '9') d = c - '0';
				// 十 multiplies the digits read so far (or 1 if none) by 10 and moves them into
				// total; 二十三 gives current 2, then total 20, then current 3, so 23.
				if (c == '十')
				{
					total += (current == 0 ? 1 : current) * 10;
					current = 0;
				}
				else if (d >= 0)
				{
					current = current * 10 + d;
				}
				else
				{
					// Any other character, including a space inside the text, makes the whole
					// result 0; an empty string also yields 0.
					return 0;
				}
			}
			return total + current;
		}

		//駒 → 一文字（jp）またはCSAの駒名
		public static String koma2Str(int koma, bool jp)
		{
			return jp ? jpNames[koma & 15] : csaNames[koma & 15];
		}

		//一文字またはCSAの駒名 → 駒種（1..15、先後なし。不明なら0）
		public static int str2Koma(String s, bool jp)
		{
			if (jp && s == "王") return 8;
			if (jp && s == "竜") return 15;
			String[] names = jp ? jpNames : csaNames;
			for (int i = 1; i < names.Length; i++)
			{
				if (names[i] != "" && names[i] == s) return i;
			}
			return 0;
		}

		//CSAの指し手 "7776FU" を分解（koma は先後なしの駒種）
		public static void Csa2Move(String s, out int fromSuji, out int fromDan, out int toSuji, out int toDan, out int koma)
		{
			// Each coordinate is one ASCII digit and the last two characters name the piece, so s
			// needs at least six characters; a drop's 00 source gives fromSuji and fromDan of 0.
			fromSuji = s[0] - '0';
			fromDan = s[1] - '0';
			toSuji = s[2] - '0';
			toDan = s[3] - '0';
			koma = str2Koma(s.Substring(4, 2), false);
		}

		//KIF形式の指し手文字列
		public static String Te2KIFStr(int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote)
		{
			return Te2KIFStr(fromSuji, fromDan, toSuji, toDan, koma, promote, 0, 0);
		}

		public static String Te2KIFStr(int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote, int prevSuji, int prevDan)
		{
			String result = toStr(toSuji, toDan, prevSuji, prevDan);
			if (fromSuji == 0 || fromDan == 0)
			{
				return result + koma2Str(koma, true) + "打";
			}
			// 成る手は成る前の駒名＋成（koma には +8 が付いている）
			result += promote == 1 ? koma2Str(koma & 7, true) + "成" : koma2Str(koma, true);
			// The source is appended in ordinary digits, e.g. ７六歩(77).
			return result + "(" + fromSuji + fromDan + ")";
		}

		// 移動先の表記。直前の指し手と同じ升なら「同　」
		private static String toStr(int toSuji, int toDan, int prevSuji, int prevDan)
		{
			if (toSuji == prevSuji && toDan == prevDan) return "同　";
			return Num2Jp(toSuji, false) + Num2Jp(toDan, true);
		}

		//KI2形式の指し手文字列（board は指す前の11×11盤）
		public static String Te2KI2Str(int fromSuji, int fromDan, int toSuji, int toDan, int koma, int promote, int prevSuji, int prevDan, int[] board)
		{
			bool drop = fromSuji == 0 || fromDan == 0;
			int from = fromSuji * 11 + fromDan;
			int toPos = toSuji * 11 + toDan;
			// 成りフラグがなくても、盤上の駒が成る前の駒なら成りとみなす
			bool naru = !drop && (promote == 1 || (koma & 8) != 0 && board[from] == (koma & ~8));
			int before = naru ? koma & ~8 : koma;
			int type = before & 15;
			String result = toStr(toSuji, toDan, prevSuji, prevDan);
			// Promoted lance, knight and silver (10..12) are written as 成 plus the base name, e.g.
			// type 11 gives 成桂; other kinds use their single character.
			result += (10 <= type && type <= 12) ? "成" + jpNames[type - 8] : jpNames[type];

			// 同じ駒で移動先へ動ける駒（読込側 Ki2Str2Kifu と同じ順に列挙）
			int[] candSuji = new int[81];
			int[] candDan = new int[81];
			int count = 0;
			int moved = -1;
			for (int suji = 1; suji <= 9; suji++)
			{
				for (int dan = 1; dan <= 9; dan++)
				{
					int pos = suji * 11 + dan;
					// The scan runs file by file from 1 and rank by rank from 1; numDetSim returns
					// the first hit, so this order decides which piece a word selects.
					if (board[pos] == before && canMoveJump(before, pos, toPos, board))
					{
						if (pos == from) moved = count;
						candSuji[count] = suji;
						candDan[count] = dan;
						count++;
					}
				}
			}
			if (drop)
			{
				// 盤上の駒も動ける場合だけ「打」
				return result + (count > 0 ? "打" : "");
			}
			if (count >= 2 && moved >= 0)
			{
				result += direction((before & 16) != 0, count, candSuji, candDan, moved, toSuji, toDan, type);
			}
			if (naru)
			{
				result += "成";
			}
			else if (canPromote(before, fromDan, toDan))
			{
				result += "不成";
			}
			return result;
		}

		// 成れる駒が敵陣に入る・敵陣から出る手か
		private static bool canPromote(int koma, int fromDan, int toDan)
		{
			int type = koma & 15;
			if (type == 0 || type == 5 || type >= 8) return false;
			if ((koma & 16) != 0) return fromDan <= 3 || toDan <= 3;
			return fromDan >= 7 || toDan >= 7;
		}

		/// <summary>
		/// 候補 moved を示す方向語。まず動作（上・引・寄）、次に直・右・左、次に組合せを試し、
		/// 表記上も一意に決まり、かつ KifuFile.numDet が moved を返す語を選ぶ。
		/// どれも一意でなければ numDet が moved を返す語を使う。
		/// </summary>
		private static String direction(bool sente, int count, int[] candSuji, int[] candDan, int moved, int toSuji, int toDan, int type)
		{
			// 手番側から見た右方向(r>0)・前方向(u>0)
			int[] r = new int[count];
			int[] u = new int[count];
			for (int i = 0; i < count; i++)
			{
				// Example, first player, destination 5五: a piece on 4六 gets r = 1, u = 1 (on the
				// right, moving up) and one on 6五 gets r = -1, u = 0.
				r[i] = sente ? toSuji - candSuji[i] : candSuji[i] - toSuji;
				u[i] = sente ? candDan[i] - toDan : toDan - candDan[i];
			}
			String move = u[moved] > 0 ? "上" : u[moved] < 0 ? "引" : "寄";
			// 龍・馬には「直」を使わない
			String[] tries = (type == 14 || type == 15)
				? new String[] {move, "右", "左", "右" + move, "左" + move}
				: new String[] {move, "直", "右", "左", "右" + move, "左" + move};
			foreach (String word in tries)
			{
				// Accepted here only if the notation names moved alone and numDetSim, which
				// reproduces the reader, would also pick moved.
				if (isUnique(word, r, u, moved) && numDetSim(word, r, u) == moved) return word;
			}
			foreach (String word in dirWords)
			{
				if (numDetSim(word, r, u) == moved) return word;
			}
			// numDet では選べない配置（後手の金類が右上と右寄にある時の右寄など）は表記上の語を返す
			foreach (String word in tries)
			{
				if (isUnique(word, r, u, moved)) return word;
			}
			return String.Empty;
		}

		// 語の意味（組合せの左右は同じ動作の駒の中で）に当てはまる候補が moved だけか
		private static bool isUnique(String word, int[] r, int[] u, int moved)
		{
			String lr = word.StartsWith("右") || word.StartsWith("左") ? word.Substring(0, 1) : "";
			String mv = word.Substring(lr.Length);
			int hit = 0;
			for (int i = 0; i < r.Length; i++)
			{
				if (!matchMove(mv, r[i], u[i])) continue;
				// A candidate qualifies when it fits the motion and is strictly right (or left) of
				// every other candidate with that motion; equal r disqualifies both.
				bool ok = true;
				for (int j = 0; j < r.Length && lr != ""; j++)
				{
					// 同じ動作の他の駒より右（左）にあること
					if (j != i && matchMove(mv, r[j], u[j]) && (lr == "右" ? r[j] >= r[i] : r[j] <= r[i])) ok = false;
				}
				if (ok)
				{
					if (i != moved) return false;
					hit++;
				}
			}
			return hit == 1;
		}

		private static bool matchMove(String mv, int r, int u)
		{
			if (mv == "上") return u > 0;
			if (mv == "引") return u < 0;
			if (mv == "寄") return u == 0;
			if (mv == "直") return r == 0 && u > 0;
			return true;
		}

		// KifuFile.numDet と同じ選び方（r,u は手番側から見た向き）
		private static int numDetSim(String det, int[] r, int[] u)
		{
			if (det == "右" || det == "左" || det == "右寄" || det == "左寄")
			{
				// 最も右（左）の最初の候補
				int best = 0;
				for (int i = 1; i < r.Length; i++)
				{
					if (det.StartsWith("右") ? r[i] > r[best] : r[i] < r[best]) best = i;
				}
				return best;
			}
			for (int i = 0; i < r.Length; i++)
			{
				bool hit;
				switch (det)
				{
					case "右引": hit = r[i] > 0 && u[i] < 0; break;
					case "左引": hit = r[i] < 0 && u[i] < 0; break;
					case "右上": hit = r[i] > 0 && u[i] > 0; break;
					case "左上": hit = r[i] < 0 && u[i] > 0; break;
					case "直": hit = r[i] == 0 && u[i] > 0; break;
					default: hit = matchMove(det, r[i], u[i]); break;
				}
				if (hit) return i;
			}
			// 0 is also returned when nothing fits, so direction compares the result with moved
			// rather than treating it as a match.
			return 0;
		}

		/// <summary>
		/// Bonanza形式定跡の局面キー。手番側から見た局面（後手番なら盤を180度回し先後を入れ替える）と
		/// その左右反転のキーの小さい方を返し、反転側を採ったとき flipped を立てる。
		/// </summary>
		public static ulong getHash(int[,] Ban, int[,,] Hand, int turn, int tesu, out bool flipped)
		{
			ulong key = 0;
			ulong mirror = 0;
			for (int suji = 1; suji <= 9; suji++)
			{
				for (int dan = 1; dan <= 9; dan++)
				{
					int koma = Ban[tesu, sq(suji, dan)];
					if (koma == 0) continue;
					int s = suji;
					int d = dan;
					// Example, second player to move: a first-player pawn (17) on 7七 becomes code
					// 33 on 3三, so key uses zobBan[33, 21] and mirror uses zobBan[33, 57].
					if (turn == 1)
					{
						s = 10 - suji;
						d = 10 - dan;
						koma ^= 48;
					}
					key ^= zobBan[koma, sq(s, d)];
					mirror ^= zobBan[koma, sq(10 - s, d)];
				}
			}
			for (int side = 0; side < 2; side++)
			{
				// 手番側の持駒を17..23、相手の持駒を33..39の表で引く
				int owner = side == turn ? 16 : 32;
				for (int t = 0; t < 7; t++)
				{
					// Counts are clamped to 0..18 to stay inside zobHand; both keys get the same
					// hand terms because reflection leaves hands unchanged.
					int n = Math.Max(0, Math.Min(18, Hand[tesu, side, t]));
					key ^= zobHand[owner + t + 1, n];
					mirror ^= zobHand[owner + t + 1, n];
				}
			}
			// On equal keys flipped stays false and key is returned.
			flipped = mirror < key;
			return flipped ? mirror : key;
		}
	}
}
