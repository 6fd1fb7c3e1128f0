// Stand-in for the control suite's grid popup menu (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class DataControlPopupMenu {
		public static void SetGridMenuType(DependencyObject element, GridMenuType value) { }
	}
}
