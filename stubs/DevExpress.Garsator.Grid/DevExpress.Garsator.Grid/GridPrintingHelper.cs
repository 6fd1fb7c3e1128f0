// Stand-in for the control suite's grid printing helper (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public static class GridPrintingHelper {
		public static readonly DependencyProperty PrintCellInfoProperty = DependencyProperty.RegisterAttached("PrintCellInfo", typeof(DevExpress.Garsator.Grid.Printing.PrintCellInfo), typeof(GridPrintingHelper), new PropertyMetadata(null));
		/// <summary>
		/// Ignores PrintCellInfoProperty and returns null; the real getter reads the attached
		/// value.
		/// </summary>
		public static DevExpress.Garsator.Grid.Printing.PrintCellInfo GetPrintCellInfo(DependencyObject element) { return default; }
		public static dynamic GetPrintBandInfo(DependencyObject element) { return default; }
		public static string GetPrintFixedFooterTextLeft(DependencyObject element) { return default; }
		public static string GetPrintFixedFooterTextRight(DependencyObject element) { return default; }
		public static void SetPrintColumnWidth(DependencyObject element, double value) { }
	}
}
