// Stand-in for the scheduler's list view base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ListViewBase {
	}
}
