// Stand-in for the control suite's detail row control base (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class DetailRowControlBase : ContentControl {
	}
}
