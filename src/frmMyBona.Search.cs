/*
 * Hands the current position to the search window, and ranks the players of the loaded kifu DB by
 * Elo rating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 棋譜検索: 現局面を渡して検索画面を出す(閉じても隠れるだけで、読んだ棋譜DBを持ち続ける)
		void mnuSearch_Click(object sender, EventArgs e) {
			FSearch.Tesu = Tesu;
			FSearch.Teai = Teai;
			FSearch.Ban = getBan(Tesu);
			FSearch.Dai = getDai(Tesu);
			FSearch.Show();
			FSearch.Activate();
		}

		// レーティング: 棋譜DBの棋士の一覧
		void mnuRating_Click(object sender, EventArgs e) {
			if (readKifuDB()) new frmRating(calcRating()).Show(this);
		}

		// 読み込んだ棋譜DBの対局を日付順に(同じ日付は棋譜の順に)見て、勝敗の付いた対局ごとに両者のレーティングを
		// イロレーティングで動かす。引き分け・勝敗不明はどちらにも数えない(kifu.sentewin では表せない)。
		// レーティングの高い順に返す
		kishi[] calcRating() {
			kifu[] games = new kifu[numKifuDB];
			for (int i = 0; i < numKifuDB; i++) {
				games[i].sentename = strKifuDB[i, 0];
				games[i].gotename = strKifuDB[i, 1];
				games[i].date = int.Parse(strKifuDB[i, 2]);
				games[i].sentewin = strKifuDB[i, 3] == "1";
			}
			// Each game adds at most two new names, so 2 * numKifuDB slots always suffice;
			// Take(ids.Count) later drops the unused ones.
			kishi[] players = new kishi[2 * numKifuDB];
			Dictionary<string, int> ids = new Dictionary<string, int>();
			foreach (int i in Enumerable.Range(0, numKifuDB).OrderBy(k => games[k].date)) {
				games[i].sentenum = kishiNum(players, ids, games[i].sentename, games[i].date);
				games[i].gotenum = kishiNum(players, ids, games[i].gotename, games[i].date);
				// Both players are registered before this skip, so a game with result 0 still
				// fixes a player's first year.
				if (strKifuDB[i, 3] == "0") continue;
				int w = games[i].sentewin ? games[i].sentenum : games[i].gotenum;
				int l = games[i].sentewin ? games[i].gotenum : games[i].sentenum;
				// 勝者の期待勝率 E = 1 / (1 + 10^((敗者 - 勝者) / 400))。32 × (1 - E) を四捨五入した整数を
				// 勝者に足し、敗者から引く(敗者の 32 × (0 - (1 - E)) と同じ値)
				double expect = 1 / (1 + Math.Pow(10, (players[l].rating - players[w].rating) / 400.0));
				// Equal ratings give E = 0.5 and d = 16. With the winner at 1600 and the loser at
				// 1500, E ≈ 0.640, so 32 × 0.360 = 11.52 rounds to 12.
				int d = (int)Math.Round(32 * (1 - expect), MidpointRounding.AwayFromZero);
				players[w].rating += d;
				players[w].win++;
				players[l].rating -= d;
				players[l].lose++;
			}
			return players.Take(ids.Count).OrderByDescending(p => p.rating).ToArray();
		}

		// 棋士 name の番号。初めての棋士は 1500 で、この対局の年を初年として登録する
		static int kishiNum(kishi[] players, Dictionary<string, int> ids, string name, int date) {
			int id;
			if (ids.TryGetValue(name, out id)) return id;
			id = ids.Count;
			ids[name] = id;
			players[id].name = name;
			players[id].rating = 1500;
			// The date is read as a number of the form 19950412, so dividing by 10000 gives 1995.
			players[id].firstyear = date / 10000;
			return id;
		}
	}
}
