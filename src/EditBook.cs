using System.Windows.Forms;

namespace MyBona {
	public class EditBook : Form {
		internal NumericUpDown nudFreq = new NumericUpDown();
	}
}
