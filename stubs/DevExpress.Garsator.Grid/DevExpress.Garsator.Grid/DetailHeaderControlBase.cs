// Stand-in for the control suite's detail header control base (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class DetailHeaderControlBase : ContentControl {
	}
}
