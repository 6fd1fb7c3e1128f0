/*
 * Pairs a scheduler control with an arbitrary parameter object. Both values are fixed at creation,
 * and instances come only from the static Create method, because the constructor is private.
 */
#pragma warning disable 1591
namespace DevExpress.Garsator.Scheduling {
	public class SchedulerMappingConverterParameter {
		readonly SchedulerControl scheduler;
		readonly object parameter;
		public static SchedulerMappingConverterParameter Create(SchedulerControl scheduler, object parameter) {
			return new SchedulerMappingConverterParameter(scheduler, parameter);
		}
		SchedulerMappingConverterParameter(SchedulerControl scheduler, object parameter) {
			this.scheduler = scheduler;
			this.parameter = parameter;
		}
		public SchedulerControl Scheduler { get { return scheduler; } }
		public object Parameter { get { return parameter; } }
	}
}
