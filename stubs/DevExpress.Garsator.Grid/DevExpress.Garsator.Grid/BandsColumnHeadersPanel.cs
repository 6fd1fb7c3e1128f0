// Stand-in for the control suite's banded column headers panel (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class BandsColumnHeadersPanel : Panel {
		public interface IMergeHeightProvider {
			double GetMergeHeight(BandBase band);
		}
		protected virtual DataViewBase View { get { return default; } }
		protected virtual bool ExtendRowMarginControlHeight { get { return default; } }
		protected virtual bool AllowHeaderMerge { get { return default; } }
		protected internal virtual ColumnBase GetColumn(FrameworkElement element) { return default; }
		protected internal virtual double GetColumnWidth(ColumnBase column) { return default; }
		protected internal virtual double GetBandWidth(BandBase band) { return default; }
		protected internal virtual double GetTreeColumnOffset(ColumnBase column) { return default; }
		protected internal virtual double GetHorizontalCorrection(ColumnBase column) { return default; }
		protected virtual IMergeHeightProvider CreateMergeHeightProvider() { return default; }
	}
}
