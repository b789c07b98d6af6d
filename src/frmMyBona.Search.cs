using System;
using System.Windows.Forms;

namespace MyBona {
	public partial class frmMyBona : Form {
		void mnuSearch_Click(object sender, EventArgs e) { }
		void mnuRating_Click(object sender, EventArgs e) { }
	}
}
