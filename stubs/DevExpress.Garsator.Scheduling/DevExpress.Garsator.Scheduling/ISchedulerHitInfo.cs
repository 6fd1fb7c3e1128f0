// Stand-in for the scheduler's hit information contract, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public interface ISchedulerHitInfo {
		SchedulerHitTestType HitTestType { get; }
		Point HitPoint { get; }
		FrameworkElement Element { get; }
		ISelectableInterval ViewModel { get; }
	}
}
