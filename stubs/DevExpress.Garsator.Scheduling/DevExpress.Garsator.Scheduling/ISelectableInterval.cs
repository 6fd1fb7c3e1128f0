// Stand-in for the scheduler's selectable interval contract, which the part's sources lack (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public interface ISelectableInterval {
		DateTimeRange Interval { get; }
		ResourceItem Resource { get; }
	}
}
