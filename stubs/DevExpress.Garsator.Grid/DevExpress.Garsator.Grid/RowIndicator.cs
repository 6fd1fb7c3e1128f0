// Stand-in for the control suite's row indicator (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class RowIndicator : Control {
	}
}
