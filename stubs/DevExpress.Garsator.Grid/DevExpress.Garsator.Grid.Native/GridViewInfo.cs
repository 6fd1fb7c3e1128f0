// Stand-in for the control suite's view layout info (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class GridViewInfo {
		public double ActualLeftDataAreaIndent { get; }
		public double GetHeaderIndentsWidth(ColumnBase column, bool includeIndent) { return default; }
	}
}
