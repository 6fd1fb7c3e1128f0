// Stand-in for the control suite's editable cell data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class EditGridCellData : GridCellData {
	}
}
