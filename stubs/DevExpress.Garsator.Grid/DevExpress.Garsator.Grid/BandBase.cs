// Stand-in for the control suite's grid band base (absent framework).
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid {
	public abstract class BandBase : BaseColumn {
		public int ActualVisibleIndex { get; }
		public BandBase ParentBand { get; }
		public IList<BandBase> VisibleBands { get; }
		public bool ActualShowInBandsPanel { get; }
		public IList<BandRow> ActualRows { get; }
		public bool HasLeftSibling { get; }
		public double ActualHeaderWidth { get; }
		public IList BandsCore { get; }
		public IList ColumnsCore { get; }
		internal virtual DevExpress.Garsator.Grid.Native.IBandsCollection CreateBands() { return default; }
		internal virtual DevExpress.Garsator.Grid.Native.IBandColumnsCollection CreateColumns() { return default; }
		protected virtual ColumnBase CreateColumn() { return default; }
		protected virtual BandBase CreateBand() { return default; }
	}
}
