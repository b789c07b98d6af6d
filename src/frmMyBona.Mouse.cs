using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 指している途中の手: クリック数、押した位置とドラッグ中の位置、移動元・移動先、駒、成り
		int nClicks;
		int X_old, Y_old, Xoff, Yoff, Xdrag, Ydrag;
		int fromSuji, fromDan, toSuji, toDan, moveKoma, movePromote;

		void picDraw_MouseDown(object sender, MouseEventArgs e) { }
		void picDraw_MouseMove(object sender, MouseEventArgs e) { }
		void picDraw_MouseUp(object sender, MouseEventArgs e) { }
		void cmdEdit(object sender, EventArgs e) { }
	}
}
