/*
 * Declares the delegates for the imported and importing events of an appointment item. Each takes
 * a sender and its own event-args type.
 */
using DevExpress.XtraScheduler.iCalendar.Components;
using DevExpress.Garsator.Scheduling.iCalendar.Core;


namespace DevExpress.Garsator.Scheduling.iCalendar {
	public delegate void AppointmentItemImportedEventHandler(object sender, AppointmentItemImportedEventArgs e);
	public delegate void AppointmentItemImportingEventHandler(object sender, AppointmentItemImportingEventArgs e);
}
