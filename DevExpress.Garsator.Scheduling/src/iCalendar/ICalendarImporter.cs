/*
 * Public facade over an inner iCalendar importer bound to a scheduler. Settings, status, Import,
 * Terminate and ProcessCalendars pass straight through to it. The constructor subscribes to each
 * of the inner importer's events, so each one is raised again with this importer as sender and
 * public argument types. Each handler wraps the inner args, for appointments around an
 * AppointmentItem that the inner importer finds or creates. It raises the public event and then
 * copies Cancel, Handled, Id or TimeZone back into the inner args, so a subscriber's choice
 * reaches the running import.
 */
using System.IO;
using System.Text;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.iCalendar;
using DevExpress.XtraScheduler.iCalendar.Components;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class ICalendarImporter {
		/// <summary>
		/// Assigned once in the constructor, and every public member delegates to it.
		/// </summary>
		InnerICalendarImporter innerImporter;
		/// <summary>
		/// Backing delegates for the explicitly implemented events. The Raise methods invoke them
		/// only when they are not null, that is, when there is at least one subscriber.
		/// </summary>
		AppointmentItemImportingEventHandler onAppointmentImporting;
		AppointmentItemImportedEventHandler onAppointmentImported;
		ExchangeExceptionEventHandler onException;
		ICalendarStructureCreatedEventHandler onCalendarStructureCreated;
		CustomizeConvertedTimeZoneHandler onCustomizeConvertedTimeZone;
		ExchangeAppointmentItemEventHandler getAppointmentItemForeignId;
		public ICalendarImporter(SchedulerControl scheduler) {
			this.innerImporter = new InnerICalendarImporter(scheduler);
			// Subscribing here means events raised by any later Import or ProcessCalendars call
			// reach this importer's subscribers.
			SubscribeEvents();
		}
		public string CustomPropertyIdentifier { get { return innerImporter.CustomPropertyIdentifier; } set { innerImporter.CustomPropertyIdentifier = value; } }
		public Encoding Encoding { get { return innerImporter.Encoding; } set { innerImporter.Encoding = value; } }
		public bool IsTermination { get { return innerImporter.IsTermination; } }
		public int SourceObjectCount { get { return innerImporter.SourceObjectCount; } }
		public event AppointmentItemImportingEventHandler AppointmentItemImporting { add { this.onAppointmentImporting += value; } remove { this.onAppointmentImporting -= value; } }
		public event AppointmentItemImportedEventHandler AppointmentItemImported { add { this.onAppointmentImported += value; } remove { this.onAppointmentImported -= value; } }
		public event ExchangeExceptionEventHandler OnException { add { this.onException += value; } remove { this.onException -= value; } }
		public event ICalendarStructureCreatedEventHandler OnCalendarStructureCreated { add { this.onCalendarStructureCreated += value; } remove { this.onCalendarStructureCreated -= value; } }
		public event CustomizeConvertedTimeZoneHandler OnCustomizeConvertedTimeZone { add { this.onCustomizeConvertedTimeZone += value; } remove { this.onCustomizeConvertedTimeZone -= value; } }
		public event ExchangeAppointmentItemEventHandler GetAppointmentItemForeignId { add { this.getAppointmentItemForeignId += value; } remove { this.getAppointmentItemForeignId -= value; } }
		#region Import
		public void Import(string path) {
			innerImporter.Import(path);
		}
		public void Import(Stream stream) {
			innerImporter.Import(stream);
		}
		public void Terminate() {
			innerImporter.Terminate();
		}
		#endregion
		#region ProcessCalendar
		public void ProcessCalendars(ICalendarContainer calendars) {
			innerImporter.ProcessCalendars(calendars);
		}
		#endregion
		#region Events subscription
		void SubscribeEvents() {
			this.innerImporter.AppointmentImported += OnAppointmentImported;
			this.innerImporter.AppointmentImporting += OnAppointmentImporting;
			this.innerImporter.CalendarStructureCreated += OnInnerImporterCalendarStructureCreated;
			this.innerImporter.CustomizeConvertedTimeZone += OnInnerCustomizeConvertedTimeZone;
			this.innerImporter.OnException += OnInnerImporterException;
			this.innerImporter.GetAppointmentForeignId += OnInnerGetAppointmentForeignId;
		}
		void OnInnerGetAppointmentForeignId(object sender, DevExpress.XtraScheduler.ExchangeAppointmentEventArgs e) {
			// When no item matches, no public event is raised and e.Id stays as the inner importer
			// set it.
			AppointmentItem foundItem = innerImporter.FindAppointmentItem(e.Appointment);
			if (foundItem == null)
				return;
			ExchangeAppointmentItemEventArgs args = new ExchangeAppointmentItemEventArgs(foundItem);
			// The inner Id is copied in and then back out, so a subscriber that does not set Id
			// leaves it unchanged.
			args.Id = e.Id;
			RaiseGetAppointmentItemForeignId(args);
			e.Id = args.Id;
		}
		void OnInnerCustomizeConvertedTimeZone(object sender, DevExpress.XtraScheduler.iCalendar.TimeZoneCustomizationEventArgs e) {
			TimeZoneCustomizationEventArgs targs = new TimeZoneCustomizationEventArgs(e.TimeZone);
			RaiseOnCustomizeConvertedTimeZone(targs);
			// A subscriber may replace the time zone, and the replacement is written back for the
			// inner conversion to use.
			e.TimeZone = targs.TimeZone;
		}
		void OnInnerImporterException(object sender, DevExpress.XtraScheduler.ExchangeExceptionEventArgs e) {
			ExchangeExceptionEventArgs newArgs = new ExchangeExceptionEventArgs(e.OriginalException);
			RaiseOnException(newArgs);
			// A subscriber's Handled value is copied back to the inner args.
			e.Handled = newArgs.Handled;
		}
		void OnInnerImporterCalendarStructureCreated(object sender, DevExpress.XtraScheduler.iCalendar.iCalendarStructureCreatedEventArgs e) {
			RaiseOnCalendarStructureCreated(new ICalendarStructureCreatedEventArgs((ICalendarContainer)e.Calendars));
		}
		void OnAppointmentImporting(object sender, DevExpress.XtraScheduler.AppointmentImportingEventArgs e) {
			// GetOrCreate gives the subscriber an item even for an appointment that has none yet.
			// The cast relies on the inner importer raising the iCalendar-specific args that carry
			// the VEvent.
			AppointmentItem appointmentItem = this.innerImporter.GetOrCreateAppointmentItem(e.Appointment, ((iCalendarAppointmentImportingEventArgs)e).VEvent);
			AppointmentItemImportingEventArgs args = new AppointmentItemImportingEventArgs(appointmentItem);
			RaiseOnAppointmentImporting(args);
			// Setting Cancel in a subscriber cancels the inner import of this appointment.
			e.Cancel = args.Cancel;
		}
		void OnAppointmentImported(object sender, DevExpress.XtraScheduler.AppointmentImportedEventArgs e) {
			// Uses Find rather than GetOrCreate, so an appointment that has no item is skipped
			// silently.
			AppointmentItem appointmentItem = this.innerImporter.FindAppointmentItem(e.Appointment);
			if (appointmentItem == null)
				return;
			RaiseOnAppointmentImported(new AppointmentItemImportedEventArgs(appointmentItem));
		}
		#endregion
		#region Events
		void RaiseOnException(ExchangeExceptionEventArgs e) {
			if (onException != null)
				onException(this, e);
		}
		void RaiseOnCalendarStructureCreated(ICalendarStructureCreatedEventArgs e) {
			if (onCalendarStructureCreated != null)
				onCalendarStructureCreated(this, e);
		}
		void RaiseOnAppointmentImporting(AppointmentItemImportingEventArgs e) {
			if (onAppointmentImporting != null)
				onAppointmentImporting(this, e);
		}
		void RaiseOnAppointmentImported(AppointmentItemImportedEventArgs e) {
			if (onAppointmentImported != null)
				onAppointmentImported(this, e);
		}
		void RaiseOnCustomizeConvertedTimeZone(TimeZoneCustomizationEventArgs e) {
			if (onCustomizeConvertedTimeZone != null)
				onCustomizeConvertedTimeZone(this, e);
		}
		void RaiseGetAppointmentItemForeignId(ExchangeAppointmentItemEventArgs e) {
			if (getAppointmentItemForeignId != null)
				getAppointmentItemForeignId(this, e);
		}
		#endregion
	}
}
