/*
 * Delegate for handlers that receive a sender and ICalendarStructureCreatedEventArgs.
 */
using DevExpress.XtraScheduler.iCalendar.Components;
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public delegate void ICalendarStructureCreatedEventHandler(object sender, ICalendarStructureCreatedEventArgs e);
}
