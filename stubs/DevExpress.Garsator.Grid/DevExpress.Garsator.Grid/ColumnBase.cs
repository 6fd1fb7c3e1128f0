// Stand-in for the control suite's grid column base (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public abstract class ColumnBase : BaseColumn {
		public static readonly DependencyProperty ActualNewItemRowCellStyleProperty = DependencyProperty.Register("ActualNewItemRowCellStyle", typeof(Style), typeof(ColumnBase), new PropertyMetadata(null));
		public Style ActualNewItemRowCellStyle { get { return (Style)GetValue(ActualNewItemRowCellStyleProperty); } }
		public BandBase ParentBand { get; }
		public BandRow BandRow { get; }
		public DataViewBase View { get; }
		public double ActualBandRightSeparatorWidthCore { get; }
		public double ActualBandLeftSeparatorWidthCore { get; }
	}
}
