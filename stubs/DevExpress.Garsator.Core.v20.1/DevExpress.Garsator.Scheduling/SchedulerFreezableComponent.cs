// Stand-in for the scheduler's freezable component base, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerFreezableComponent : Freezable {
		protected DevExpress.Garsator.Scheduling.Internal.ISchedulerComponentOwner Owner { get; }
		protected bool IsAttached { get; }
		protected virtual void OnAttached() { }
		protected virtual void OnDetaching() { }
		protected override Freezable CreateInstanceCore() { return default; }
	}
}
