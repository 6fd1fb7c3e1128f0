// Stand-in for the scheduler's hit information (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Constructor arguments are ignored; every property stays default.
	/// </summary>
	public class SchedulerHitInfo : ISchedulerHitInfo {
		public SchedulerHitInfo(Point hitPoint, SchedulerHitTestType hitTestType, FrameworkElement element, ISelectableInterval viewModel) { }
		public SchedulerHitTestType HitTestType { get; }
		public Point HitPoint { get; }
		public FrameworkElement Element { get; }
		public ISelectableInterval ViewModel { get; }
	}
}
