// Stand-in for the control suite's detail summary control base (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class DetailSummaryControlBase : ContentControl {
	}
}
