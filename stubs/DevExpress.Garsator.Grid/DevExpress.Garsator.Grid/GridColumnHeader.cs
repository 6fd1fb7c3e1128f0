// Stand-in for the control suite's grid column header (absent framework).
namespace DevExpress.Garsator.Grid {
	public class GridColumnHeader : BaseGridHeader {
	}
}
