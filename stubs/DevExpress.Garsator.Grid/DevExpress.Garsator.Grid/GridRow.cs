// Stand-in for the control suite's grid row element (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class GridRow : ContentControl {
	}
}
