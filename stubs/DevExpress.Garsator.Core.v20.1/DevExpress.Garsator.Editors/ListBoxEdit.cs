// Stand-in for the control suite's list box editor (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors {
	public class ListBoxEdit : Control {
	}
}
