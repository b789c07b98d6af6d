/*
 * Checks that choosing handicap index 3 in cboTeai rebuilds the start: one of the 40 pieces goes,
 * the cell at (8-1)*9+2 empties, the record's first line names the handicap, and the second player
 * moves.
 */
using Xunit;

namespace MyBona.Tests {
	public class BoardTests {
		static int pieces(Form f) {
			int[,] ban = f.Get<int[,]>("Ban");
			int n = 0;
			for (int i = 1; i < 82; i++) if (ban[0, i] != 0) n++;
			return n;
		}

		[Fact]
		public void HandicapChoiceSetsStartAndSideToMove() {
			using (Form f = new Form()) {
				Assert.Equal(40, pieces(f));
				Assert.True((bool)f.Call("Sente"));
				f.F.cboTeai.SelectedIndex = 3;
				Assert.Equal(39, pieces(f));
				Assert.Equal(0, f.Get<int[,]>("Ban")[0, (8 - 1) * 9 + 2]);
				Assert.Equal("==開始局面(飛落)==", f.F.listKifu.Items[0]);
				Assert.False((bool)f.Call("Sente"));
			}
		}
	}
}
