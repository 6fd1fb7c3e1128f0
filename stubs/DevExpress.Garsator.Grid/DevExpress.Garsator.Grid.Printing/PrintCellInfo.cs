// Stand-in for the control suite's printed cell info (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintCellInfo {
		public Style PrintColumnHeaderStyle { get; }
		public double PrintColumnWidth { get; }
		public bool HasNotParentBand { get; set; }
		public bool IsColumnHeaderVisible { get; }
		public bool HasTopElement { get; }
		public object HeaderImage { get; }
		public System.Drawing.StringAlignment ImageAlignment { get; }
		public bool IsRight { get; }
		public string TotalSummaryText { get; }
		public bool IsTotalSummaryLeftBorderVisible { get; }
	}
}
