// Stand-in for the control suite's filtering panel (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class FilteringPanelControl : Control {
	}
}
