/*
 * Declares opening-book state shared across the form, with each two-slot array holding one entry
 * per book file.
 */
using System;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		// 定跡: ファイル別の局面、読み込み済みのパス、局面数、現局面の番号、変更の有無
		bool onBook;
		string[] strBookFileDone = new string[2];
		BookPos[][] bookPos = new BookPos[2][];
		int[] bookPos_num = new int[2];
		int bookPos_id;
		bool isBookModified;
	}
}
