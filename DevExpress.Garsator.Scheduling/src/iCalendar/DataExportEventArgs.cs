/*
 * Declares the delegates for the exported and exporting events of an appointment item. Each takes
 * a sender and its own event-args type.
 */
using DevExpress.Garsator.Scheduling.iCalendar.Core;
using DevExpress.XtraScheduler.iCalendar.Components;

namespace DevExpress.Garsator.Scheduling.iCalendar {
	public delegate void AppointmentItemExportedEventHandler(object sender, AppointmentItemExportedEventArgs e);
	public delegate void AppointmentItemExportingEventHandler(object sender, AppointmentItemExportingEventArgs e);
}
