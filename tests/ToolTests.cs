/*
 * Round-trips a twelve-move game through the CSA, KIF, KI2 and USI writers and readers, and checks
 * handicap setups, SFEN hand counts and mirror-shared position hashes. Moves are rows of {side,
 * from file and rank, to file and rank, piece after the move, promotion}, and a drop uses 0,0 as
 * its origin. ToKifu widens these rows to the nine-column kifu array that KifuFile and USI take,
 * and Boards replays them with Tool.makeMove to give the board before each move, which KI2 needs.
 */
using System;
using Xunit;

namespace MyBona.Tests
{
	public class ToolTests
	{
		// 手番, 移動元(筋,段), 移動先(筋,段), 指した後の駒, 成
		private static readonly int[][] game = {
			new[] {0, 7,7, 7,6, 17, 0},	// ▲７六歩
			new[] {1, 3,3, 3,4, 33, 0},	// △３四歩
			new[] {0, 8,8, 2,2, 30, 1},	// ▲２二角成（角を取る）
			new[] {1, 3,1, 2,2, 36, 0},	// △同　銀
			new[] {0, 0,0, 4,5, 22, 0},	// ▲４五角（打）
			new[] {1, 6,1, 5,2, 37, 0},	// △５二金右
			new[] {0, 4,5, 3,4, 22, 0},	// ▲３四角
			new[] {1, 0,0, 6,5, 38, 0},	// △６五角（打）
			new[] {0, 3,4, 4,3, 30, 1},	// ▲４三角成
			new[] {1, 5,2, 4,3, 37, 0},	// △同　金
			new[] {0, 2,7, 2,6, 17, 0},	// ▲２六歩
			new[] {1, 6,5, 7,6, 38, 0},	// △７六角
		};

		/// <summary>
		/// The extra final row and columns 7 and 8 stay zero; only the seven move columns are
		/// copied.
		/// </summary>
		private static int[,] ToKifu(int[][] moves)
		{
			int[,] kifu = new int[moves.Length + 1, 9];
			for (int i = 0; i < moves.Length; i++)
			{
				for (int j = 0; j < 7; j++) kifu[i, j] = moves[i][j];
			}
			return kifu;
		}

		// 各手を指す前の盤
		private static int[,] Boards(int[][] moves)
		{
			// Row i is a copy of ban taken before move i is made, so boards[0] is the initial
			// position and the last move's result is never stored.
			int[,] boards = new int[moves.Length, 82];
			int[] ban = new int[82];
			int[] dai = new int[48];
			Tool.initialBan(0, ban);
			for (int i = 0; i < moves.Length; i++)
			{
				for (int k = 0; k < 82; k++) boards[i, k] = ban[k];
				int[] m = moves[i];
				Tool.makeMove(ban, dai, m[1], m[2], m[3], m[4], m[5]);
			}
			return boards;
		}

		/// <summary>
		/// Compares columns 0 to 5 only, so the promotion flag in column 6 is not checked against
		/// what was read; failures name the move number and column.
		/// </summary>
		private static void AssertMoves(int[][] moves, int tesu, int[,] read)
		{
			Assert.Equal(moves.Length, tesu);
			for (int i = 0; i < moves.Length; i++)
			{
				for (int j = 0; j <= 5; j++) Assert.True(moves[i][j] == read[i, j], "手" + (i + 1) + " 列" + j);
			}
		}

		private static string[] Header()
		{
			// Fourteen empty header fields, passed to both the writers and the readers.
			string[] header = new string[14];
			for (int i = 0; i < header.Length; i++) header[i] = string.Empty;
			return header;
		}

		[Fact]
		public void CsaKifKi2AndUsiReadBackTheSameMoves()
		{
			int n = game.Length;
			int[,] kifu = ToKifu(game);
			string tailor;
			bool sente0;
			int tesu;

			// The readers fill a fresh n+1 row array each time, so no result carries over from the
			// previous format.
			string csa = KifuFile.Kifu2CsaStr(n, kifu, Header(), "投了");
			int[,] read = new int[n + 1, 9];
			KifuFile.CsaStr2Kifu(csa, out tesu, read, Header(), out tailor, out sente0);
			AssertMoves(game, tesu, read);
			Assert.Contains("+8822UM", csa);

			string kif = KifuFile.Kifu2KifStr(n, kifu, Header(), "投了");
			Assert.Contains("同　銀(31)", kif);
			Assert.Contains("４五角打", kif);
			read = new int[n + 1, 9];
			KifuFile.KifStr2Kifu(kif, out tesu, read, Header(), out tailor, out sente0);
			AssertMoves(game, tesu, read);

			// KI2 omits origin squares, so the writer takes each pre-move board to choose markers
			// such as 右, 同 and 成.
			string ki2 = KifuFile.Kifu2Ki2Str(n, kifu, Boards(game), Header(), "投了");
			Assert.Contains("△５二金右", ki2);
			Assert.Contains("▲２二角成", ki2);
			Assert.Contains("△同　金", ki2);
			read = new int[n + 1, 9];
			KifuFile.Ki2Str2Kifu(ki2, out tesu, read, Header(), out tailor, out sente0);
			AssertMoves(game, tesu, read);

			read = new int[n + 1, 9];
			USI.strUSIkifu2Kifu(USI.kifu2USIstr(n, kifu), out tesu, read);
			AssertMoves(game, tesu, read);
		}

		[Fact]
		public void Ki2PromotedPieceAndNonPromotionReadBack()
		{
			int[][] moves = {
				new[] {0, 7,7, 7,6, 17, 0},	// ▲７六歩
				new[] {1, 3,3, 3,4, 33, 0},	// △３四歩
				new[] {0, 8,8, 2,2, 22, 0},	// ▲２二角不成
				new[] {1, 3,1, 4,2, 36, 0},	// △４二銀
				new[] {0, 2,2, 1,1, 30, 1},	// ▲１一角成
				new[] {1, 4,1, 3,2, 37, 0},	// △３二金
				new[] {0, 1,1, 2,1, 30, 0},	// ▲２一馬
			};
			// Checks that KI2 marks 不成 on the bishop reaching ２二 and that the promoted horse later
			// moves as 馬 without a 成 marker, and both must read back to the same origin squares.
			string ki2 = KifuFile.Kifu2Ki2Str(moves.Length, ToKifu(moves), Boards(moves), Header(), "");
			Assert.Contains("２二角不成", ki2);
			Assert.Contains("２一馬", ki2);
			int[,] read = new int[moves.Length + 1, 9];
			int tesu;
			string tailor;
			bool sente0;
			KifuFile.Ki2Str2Kifu(ki2, out tesu, read, Header(), out tailor, out sente0);
			AssertMoves(moves, tesu, read);
		}

		[Fact]
		public void HandicapStartsHaveTheRightPieceCount()
		{
			// Indexed by teai, these are the board piece counts from the even game at 40 down to
			// 30, each read from squares 1 to 81.
			int[] expected = {40, 39, 39, 39, 38, 38, 36, 34, 32, 30};
			int[] ban = new int[82];
			for (int teai = 0; teai < expected.Length; teai++)
			{
				Tool.initialBan(teai, ban);
				int count = 0;
				for (int i = 1; i <= 81; i++) if (ban[i] != 0) count++;
				Assert.Equal(expected[teai], count);
			}
			Assert.Equal(3, Tool.Teai("飛車落ち"));
		}

		[Fact]
		public void SfenKeepsTwoDigitHandCounts()
		{
			int[] ban = new int[82], dai = new int[48], ban2 = new int[82], dai2 = new int[48];
			Tool.initialBan(0, ban);
			// Ten pawns test that the hand count is written and read as two digits, not cut to
			// one.
			dai[17] = 10;	// 先手の歩 10 枚
			dai[34] = 2;	// 後手の香 2 枚
			bool sente = false;
			// The reader expects the "sfen " prefix, and turn 0 must come back as sente true.
			Assert.True(USI.sfen2pos("sfen " + USI.pos2sfen(ban, dai, 0), ref ban2, ref dai2, ref sente));
			Assert.True(sente);
			Assert.Equal(ban, ban2);
			Assert.Equal(dai, dai2);
		}

		[Fact]
		public void HashIsSharedByPositionAndMirror()
		{
			// 局面（６手目まで）とその左右反転
			int[,] before = Boards(game);
			int[,] ban = new int[2, 82];
			int[,,] hand = new int[2, 2, 7];
			for (int suji = 1; suji <= 9; suji++)
			{
				for (int dan = 1; dan <= 9; dan++)
				{
					ban[0, (suji - 1) * 9 + dan] = before[6, (suji - 1) * 9 + dan];
					ban[1, (9 - suji) * 9 + dan] = before[6, (suji - 1) * 9 + dan];
				}
			}
			hand[0, 1, 5] = hand[1, 1, 5] = 1;	// 後手の角
			for (int turn = 0; turn < 2; turn++)
			{
				bool flipped0, flipped1;
				// The fourth argument selects which of the two boards to hash, and the mirror must
				// give the same key with the opposite flipped flag for both sides to move.
				ulong key0 = Tool.getHash(ban, hand, turn, 0, out flipped0);
				ulong key1 = Tool.getHash(ban, hand, turn, 1, out flipped1);
				Assert.Equal(key0, key1);
				Assert.NotEqual(flipped0, flipped1);
			}
		}
	}
}
