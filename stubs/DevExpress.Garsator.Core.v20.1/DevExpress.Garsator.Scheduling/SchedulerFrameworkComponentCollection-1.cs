// Stand-in for the scheduler's framework component collection, which the part's sources lack (absent framework).
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerFrameworkComponentCollection<T> : ObservableCollection<T> {
	}
}
