// Stand-in for the scheduler's item color helper, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ItemColorHelper {
	}
}
