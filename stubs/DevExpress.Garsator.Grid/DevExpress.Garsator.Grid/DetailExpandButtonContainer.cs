// Stand-in for the control suite's detail expand button container (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class DetailExpandButtonContainer : ContentControl {
		public bool ShowRightBorder { get; set; }
	}
}
