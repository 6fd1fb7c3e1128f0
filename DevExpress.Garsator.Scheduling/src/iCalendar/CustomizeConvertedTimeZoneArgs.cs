/*
 * Event-handler delegate that receives a sender and TimeZoneCustomizationEventArgs when a
 * converted time zone is customized.
 */
using DevExpress.Garsator.Scheduling.iCalendar.Core;
using DevExpress.XtraScheduler.iCalendar.Components;


namespace DevExpress.Garsator.Scheduling.iCalendar {
	public delegate void CustomizeConvertedTimeZoneHandler(object sender, TimeZoneCustomizationEventArgs e);
}
