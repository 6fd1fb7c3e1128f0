// Stand-in for the scheduler's empty resource id, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class EmptyResourceId {
	}
}
