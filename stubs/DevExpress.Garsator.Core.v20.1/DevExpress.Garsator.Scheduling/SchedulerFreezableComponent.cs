// Stand-in for the scheduler's freezable component base, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerFreezableComponent : Freezable {
		protected virtual void OnAttached() { }
		protected virtual void OnDetaching() { }
		protected override Freezable CreateInstanceCore() { return default; }
	}
}
