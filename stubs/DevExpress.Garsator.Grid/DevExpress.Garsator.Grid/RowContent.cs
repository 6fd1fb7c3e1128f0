// Stand-in for the control suite's row content holder (absent framework).
namespace DevExpress.Garsator.Grid {
	public class RowContent {
		public object Content { get; }
	}
}
