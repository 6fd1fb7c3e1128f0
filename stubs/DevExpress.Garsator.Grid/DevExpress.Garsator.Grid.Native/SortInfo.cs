// Stand-in for the control suite's sort description (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class SortInfo {
	}
}
