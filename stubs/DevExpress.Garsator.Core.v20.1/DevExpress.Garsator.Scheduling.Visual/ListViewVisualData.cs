// Stand-in for the scheduler's list view visual data, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class ListViewVisualData {
	}
}
