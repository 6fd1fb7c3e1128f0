// Stand-in for the grid's table view hit information (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TableViewHitInfo : GridViewHitInfoBase {
		public bool InRowCell { get; }
		public int RowHandle { get; }
	}
}
