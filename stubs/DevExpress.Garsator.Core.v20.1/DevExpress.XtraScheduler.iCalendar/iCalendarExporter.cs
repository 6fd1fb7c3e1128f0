// Stand-in for the scheduler engine's iCalendar exporter (absent framework).
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.iCalendar.Components;

namespace DevExpress.XtraScheduler.iCalendar {
	public class iCalendarExporter {
		protected List<Appointment> Appointments { get; } = new List<Appointment>();
		protected void Initialize(TimeZoneEngine timeZoneEngine) { }
		/// <summary>
		/// Writes nothing to the stream here, whereas the DevExpress exporter writes the
		/// appointments as iCalendar text.
		/// </summary>
		public virtual void Export(Stream stream) { }
		protected void ResetTermination() { }
		protected void ExportCore(Stream stream) { }
		protected internal virtual int CalculateSourceObjectCount() { return default; }
		protected internal virtual AppointmentStatusType GetStatusTypeById(object statusId) { return default; }
		protected internal virtual IAppointmentLabel GetLabelByIndex(int index) { return default; }
		protected internal virtual iCalendarContainer CreateCalendarContainer() { return default; }
		protected internal virtual void ExportPatternExceptions(Appointment pattern, VEvent vPattern) { }
		protected void ExportPatternDeletedOccurrence(Appointment pattern, Appointment exception, VEvent vPattern) { }
		protected void ExportPatternChangedOccurrence(Appointment pattern, Appointment exception, VEvent vPattern) { }
	}
}
