// Stand-in for the scheduler's framework component base, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerFrameworkComponent : FrameworkElement {
		protected object Owner { get; }
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		protected virtual void OnAttached() { }
		protected virtual void OnDetaching() { }
	}
}
