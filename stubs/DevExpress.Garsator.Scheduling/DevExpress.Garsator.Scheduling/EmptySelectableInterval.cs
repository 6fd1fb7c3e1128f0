// Stand-in for the scheduler's empty selectable interval (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public class EmptySelectableInterval : ISelectableInterval {
		public DateTimeRange Interval { get; }
		public ResourceItem Resource { get; }
	}
}
