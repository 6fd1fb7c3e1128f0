// Stand-in for the control suite's bands layout base (absent framework).
using System.Collections;
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public abstract class BandsLayoutBase : DependencyObject {
		public IList BandsCore { get; }
		protected virtual void SetPrintWidth(BaseColumn column, double width) { }
		internal virtual BandsLayoutBase CloneAndFillEmptyBands() { return default; }
		internal void UpdateFixedBands(DevExpress.Garsator.Grid.Native.PrintLayoutAssigner assigner) { }
		internal void UpdateBandsPositions(DevExpress.Garsator.Grid.Native.PrintLayoutAssigner assigner) { }
	}
}
