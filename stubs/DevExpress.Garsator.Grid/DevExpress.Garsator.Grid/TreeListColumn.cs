// Stand-in for the control suite's tree list column (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListColumn : ColumnBase {
		public string FieldName { get; set; }
		public int VisibleIndex { get; set; }
	}
}
