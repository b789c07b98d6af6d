// Engine.cs - a plain stand-in for the engine, NOT an engine.
// It speaks the engine's line protocol over stdin/stdout so that the
// program can play, hint and analyse without the real engine. It does not search:
// on `move` it lists the legal moves of the position read last and picks one by a
// plain rule (capture the most valuable piece, prefer a promotion, else the first).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MyBona
{
	public static class EngineStub
	{
		// Settings the program sends; kept, with no effect on the answers.
#pragma warning disable 414
		static int hashBits = 0, threads = 1, limitNodes = 0, limitDepth = 0;
		static int limitMinutes = 0, limitSeconds = 0;
		static bool ponder = false, useBook = true, narrowBook = false, strictTime = false;
#pragma warning restore 414

		// Position: 11x11 board indexed suji*11+dan, border cells 48; piece = 16|32 + type.
		static int[] board = new int[121];
		static int[,] hand = new int[2, 8];   // [side 0 first / 1 second, type 1..7]
		static int turn = 0;                  // 0 = first player (+) to move, 1 = second (-)

		static readonly string[] names = { "", "FU", "KY", "KE", "GI", "KI", "KA", "HI", "OU",
			"TO", "NY", "NK", "NG", "", "UM", "RY" };
		static readonly int[] values = { 0, 1, 3, 4, 5, 6, 8, 10, 0, 3, 5, 6, 7, 0, 10, 12 };
		static readonly int[] totals = { 0, 18, 4, 4, 4, 4, 2, 2 };

		public static void Main(string[] args)
		{
			var stdout = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
			Console.SetOut(stdout);
			SetEven();
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				line = line.Trim();
				string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 0) continue;
				switch (w[0])
				{
					case "quit": return;
					case "hash": if (w.Length > 1) int.TryParse(w[1], out hashBits); break;
					case "tlp": if (w.Length > 2 && w[1] == "num") int.TryParse(w[2], out threads); break;
					case "ponder": if (w.Length > 1) ponder = w[1] == "on"; break;
					case "book":
						if (w.Length < 2) break;
						if (w[1] == "on" || w[1] == "off") useBook = w[1] == "on";
						else if (w[1] == "narrow" || w[1] == "wide") narrowBook = w[1] == "narrow";
						break;
					case "limit":
						if (w.Length > 4 && w[1] == "time")
						{
							int.TryParse(w[2], out limitMinutes); int.TryParse(w[3], out limitSeconds);
							strictTime = w[4] == "strict"; limitNodes = limitDepth = 0;
						}
						else if (w.Length > 2 && w[1] == "nodes") int.TryParse(w[2], out limitNodes);
						else if (w.Length > 2 && w[1] == "depth") int.TryParse(w[2], out limitDepth);
						break;
					case "read": Read(line.Substring(4).Trim()); break;
					case "move": Think(); break;
					case "s": break;   // `move` already answered at once; nothing to stop
					default: break;    // unknown lines are ignored
				}
			}
		}

		// ---- position set-up ------------------------------------------------------

		static void Clear()
		{
			for (int i = 0; i < 121; i++)
				board[i] = (i / 11 == 0 || i / 11 == 10 || i % 11 == 0 || i % 11 == 10) ? 48 : 0;
			Array.Clear(hand, 0, hand.Length);
			turn = 0;
		}

		static void SetEven()
		{
			Clear();
			int[] back = { 2, 3, 4, 5, 8, 5, 4, 3, 2 };
			for (int s = 1; s <= 9; s++)
			{
				board[s * 11 + 1] = 32 + back[s - 1]; board[s * 11 + 3] = 32 + 1;
				board[s * 11 + 9] = 16 + back[s - 1]; board[s * 11 + 7] = 16 + 1;
			}
			board[8 * 11 + 2] = 32 + 7; board[2 * 11 + 2] = 32 + 6;   // second: 飛82 角22
			board[2 * 11 + 8] = 16 + 7; board[8 * 11 + 8] = 16 + 6;   // first:  飛28 角88
		}

		static int NameToType(string s)
		{
			for (int t = 1; t < names.Length; t++) if (names[t] != "" && names[t] == s) return t;
			return 0;
		}

		static int Sq(string two)   // "76" -> 11*7+6, or -1
		{
			if (two.Length != 2 || !char.IsDigit(two[0]) || !char.IsDigit(two[1])) return -1;
			return (two[0] - '0') * 11 + (two[1] - '0');
		}

		static void Read(string path)
		{
			string[] lines;
			try { lines = File.ReadAllLines(path, Encoding.GetEncoding("iso-8859-1")); }
			catch (Exception e) { Console.Error.WriteLine("read: " + e.Message); SetEven(); return; }
			Clear();
			bool havePos = false;
			foreach (string raw in lines)
			{
				foreach (string part in raw.Split(','))
				{
					string l = part.Trim();
					if (l.Length == 0) continue;
					if (l.StartsWith("PI"))
					{
						SetEven(); havePos = true;
						for (int i = 2; i + 4 <= l.Length; i += 4)
						{
							int sq = Sq(l.Substring(i, 2));
							if (sq > 0 && sq < 121 && board[sq] != 48) board[sq] = 0;
						}
					}
					else if (l.Length >= 2 && l[0] == 'P' && l[1] >= '1' && l[1] <= '9')
					{
						havePos = true;
						int dan = l[1] - '0';
						for (int i = 0; i < 9; i++)
						{
							int suji = 9 - i, c = 2 + 3 * i;
							string cell = c + 3 <= l.Length ? l.Substring(c, 3) : " * ";
							int t = NameToType(cell.Substring(1));
							board[suji * 11 + dan] = (t == 0 || (cell[0] != '+' && cell[0] != '-')) ? 0
								: (cell[0] == '+' ? 16 : 32) + t;
						}
					}
					else if (l.StartsWith("P+") || l.StartsWith("P-"))
					{
						havePos = true;
						int side = l[1] == '+' ? 0 : 1;
						for (int i = 2; i + 4 <= l.Length; i += 4)
						{
							string sqs = l.Substring(i, 2), nm = l.Substring(i + 2, 2);
							if (sqs == "00" && nm == "AL") { AllToHand(side); continue; }
							int t = NameToType(nm), sq = Sq(sqs);
							if (t == 0 || sq < 0) continue;
							if (sq == 0) { if (t <= 7) hand[side, t]++; }
							else if (board[sq] != 48) board[sq] = (side == 0 ? 16 : 32) + t;
						}
					}
					else if (l == "+" || l == "-")
					{
						turn = l == "+" ? 0 : 1;
					}
					else if ((l[0] == '+' || l[0] == '-') && l.Length >= 7)
					{
						if (!havePos) { SetEven(); havePos = true; }
						ApplyCsa(l);
					}
					// T.., ', %, N+/N-, $, V and anything else: skipped
				}
			}
			if (!havePos) SetEven();
		}

		static void AllToHand(int side)
		{
			for (int t = 1; t <= 7; t++)
			{
				int used = hand[0, t] + hand[1, t];
				for (int s = 1; s <= 9; s++)
					for (int d = 1; d <= 9; d++)
					{
						int k = board[s * 11 + d];
						if (k != 0 && k != 48 && (k & 15) != 8 && (k & 7) == t) used++;
					}
				if (totals[t] > used) hand[side, t] += totals[t] - used;
			}
		}

		static void ApplyCsa(string m)   // "+7776FU"
		{
			int side = m[0] == '+' ? 0 : 1;
			int from = Sq(m.Substring(1, 2)), to = Sq(m.Substring(3, 2)), t = NameToType(m.Substring(5, 2));
			if (from < 0 || to <= 0 || t == 0) return;
			if (from == 0) { if (t <= 7 && hand[side, t] > 0) hand[side, t]--; }
			else board[from] = 0;
			int cap = board[to];
			if (cap != 0 && cap != 48 && (cap & 15) != 8) hand[side, cap & 7]++;
			board[to] = (side == 0 ? 16 : 32) + t;
			turn = 1 - side;
		}

		// ---- move generation ------------------------------------------------------

		struct Mv { public int from, to, piece, cap; public bool promo; }   // from 0 = drop; piece = code after

		static bool InZone(int side, int dan) { return side == 0 ? dan <= 3 : dan >= 7; }

		static bool Attacked(int[] b, int sq, int bySide)
		{
			int mask = bySide == 0 ? 16 : 32;
			for (int s = 1; s <= 9; s++)
				for (int d = 1; d <= 9; d++)
				{
					int p = s * 11 + d, k = b[p];
					if (k != 48 && (k & 48) == mask && Tool.canMoveJump(k, p, sq, b)) return true;
				}
			return false;
		}

		static bool LeavesKingSafe(Mv m, int side)
		{
			int[] b = (int[])board.Clone();
			if (m.from != 0) b[m.from] = 0;
			b[m.to] = m.piece;
			int king = (side == 0 ? 16 : 32) + 8;
			for (int p = 0; p < 121; p++)
				if (b[p] == king) return !Attacked(b, p, 1 - side);
			return true;   // no king of its own on the board (e.g. a mating problem)
		}

		static List<Mv> LegalMoves()
		{
			var list = new List<Mv>();
			int side = turn, mine = side == 0 ? 16 : 32;
			for (int s = 1; s <= 9; s++)
				for (int d = 1; d <= 9; d++)
				{
					int from = s * 11 + d, k = board[from];
					if (k == 48 || (k & 48) != mine) continue;
					int t = k & 15;
					for (int s2 = 1; s2 <= 9; s2++)
						for (int d2 = 1; d2 <= 9; d2++)
						{
							int to = s2 * 11 + d2;
							if (to == from || !Tool.canMoveJump(k, from, to, board)) continue;
							int rel = side == 0 ? d2 : 10 - d2;   // 1 = last rank
							bool must = ((t == 1 || t == 2) && rel == 1) || (t == 3 && rel <= 2);
							bool may = (t <= 4 || t == 6 || t == 7) && (InZone(side, d) || InZone(side, d2));
							if (!must) Add(list, side, new Mv { from = from, to = to, piece = k, cap = board[to] });
							if (may) Add(list, side, new Mv { from = from, to = to, piece = k + 8, cap = board[to], promo = true });
						}
				}
			for (int t = 1; t <= 7; t++)
			{
				if (hand[side, t] == 0) continue;
				for (int s = 1; s <= 9; s++)
				{
					bool nifu = false;
					if (t == 1)
						for (int d = 1; d <= 9; d++) if (board[s * 11 + d] == mine + 1) nifu = true;
					if (nifu) continue;
					for (int d = 1; d <= 9; d++)
					{
						int to = s * 11 + d, rel = side == 0 ? d : 10 - d;
						if (board[to] != 0 || ((t == 1 || t == 2) && rel == 1) || (t == 3 && rel <= 2)) continue;
						Add(list, side, new Mv { from = 0, to = to, piece = mine + t });
					}
				}
			}
			return list;
		}

		static void Add(List<Mv> list, int side, Mv m)
		{
			if (LeavesKingSafe(m, side)) list.Add(m);
		}

		// ---- answering `move` -----------------------------------------------------

		static string Csa(Mv m)
		{
			int fs = m.from / 11, fd = m.from % 11;
			return (turn == 0 ? "+" : "-") + fs + fd + (m.to / 11) + (m.to % 11) + names[m.piece & 15];
		}

		static int Balance()   // material in the first player's favour, x100
		{
			int sum = 0;
			for (int p = 0; p < 121; p++)
			{
				int k = board[p];
				if (k == 0 || k == 48) continue;
				sum += (k & 16) != 0 ? values[k & 15] : -values[k & 15];
			}
			for (int t = 1; t <= 7; t++) sum += (hand[0, t] - hand[1, t]) * values[t];
			return sum * 100;
		}

		static void Think()
		{
			List<Mv> moves = LegalMoves();
			if (moves.Count == 0) { Console.WriteLine("move %TORYO"); return; }
			int best = 0;
			for (int i = 1; i < moves.Count; i++)
			{
				int vi = values[moves[i].cap & 15], vb = values[moves[best].cap & 15];
				if (vi > vb || (vi == vb && moves[i].promo && !moves[best].promo)) best = i;
			}
			Mv m = moves[best];
			// score: material after the move, computed on a copy; the stored position stays as read
			int[] savedBoard = (int[])board.Clone();
			int[,] savedHand = (int[,])hand.Clone();
			if (m.from != 0) board[m.from] = 0; else hand[turn, m.piece & 15]--;
			if (m.cap != 0) hand[turn, m.cap & 7]++;
			board[m.to] = m.piece;
			int score = Balance();
			board = savedBoard; hand = savedHand;
			string mv = Csa(m);
			// Unlike a searching engine, which reports what it measured, this stub prints fixed
			// figures: depth is always 1, hash and cpu always 0, and both nodes and nps equal the
			// number of legal moves. The score is only the material balance after the chosen move.
			Console.WriteLine("info score " + score + " depth 1 nodes " + moves.Count + " nps " + moves.Count
				+ " hash 0 cpu 0 pv " + mv);
			Console.WriteLine("move " + mv);
		}
	}
}
