// Stand-in for the scheduler's notify property changed base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class NotifyPropertyChangedBase {
	}
}
