// Stand-in for the control suite's legacy filter panel (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors.Filtering {
	public class FilterPanelControlBase : Control {
	}
}
