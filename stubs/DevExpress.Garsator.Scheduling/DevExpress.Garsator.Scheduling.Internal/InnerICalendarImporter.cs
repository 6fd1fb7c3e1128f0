// Stand-in for the scheduler's inner iCalendar importer (absent framework).
using System;
using System.IO;
using System.Text;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.iCalendar;
using DevExpress.XtraScheduler.iCalendar.Components;

namespace DevExpress.Garsator.Scheduling.Internal {
	class InnerICalendarImporter {
		public InnerICalendarImporter(SchedulerControl scheduler) { }
		public string CustomPropertyIdentifier { get; set; }
		public Encoding Encoding { get; set; }
		public bool IsTermination { get; }
		public int SourceObjectCount { get; }
		public event EventHandler<AppointmentImportedEventArgs> AppointmentImported;
		public event EventHandler<AppointmentImportingEventArgs> AppointmentImporting;
		public event EventHandler<iCalendarStructureCreatedEventArgs> CalendarStructureCreated;
		public event EventHandler<DevExpress.XtraScheduler.iCalendar.TimeZoneCustomizationEventArgs> CustomizeConvertedTimeZone;
		public event ExchangeExceptionEventHandler OnException;
		public event EventHandler<ExchangeAppointmentEventArgs> GetAppointmentForeignId;
		/// <summary>
		/// Both Import overloads read nothing and no event is raised here, unlike the real
		/// importer, which parses the iCalendar data.
		/// </summary>
		public void Import(string path) { }
		public void Import(Stream stream) { }
		public void Terminate() { }
		public void ProcessCalendars(ICalendarContainer calendars) { }
		internal AppointmentItem FindAppointmentItem(Appointment appointment) { return default; }
		internal AppointmentItem GetOrCreateAppointmentItem(Appointment appointment, VEvent vEvent) { return default; }
	}
}
