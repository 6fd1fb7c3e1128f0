// Stand-in for the control suite's detail tab headers control base (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class DetailTabHeadersControlBase : ContentControl {
	}
}
