// Stand-in for the scheduler's contract of items that cover a selectable time range of a resource (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public interface ISelectableInterval {
		DateTimeRange Interval { get; }
		ResourceItem Resource { get; }
	}
}
