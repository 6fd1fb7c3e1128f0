// Stand-in for the control suite's printing header items control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintingHeaderItemsControl : ItemsControl {
		public Panel Panel { get; }
	}
}
