// Stand-in for the control suite's detail control part container (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class DetailControlPartContainer : ContentControl {
	}
}
