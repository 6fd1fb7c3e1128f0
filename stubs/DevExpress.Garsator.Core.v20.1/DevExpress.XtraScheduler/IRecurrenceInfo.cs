// Stand-in for the control suite's recurrence info contract (absent framework).
using System;

namespace DevExpress.XtraScheduler {
	public interface IRecurrenceInfo {
		RecurrenceType Type { get; set; }
		RecurrenceRange Range { get; set; }
		DateTime Start { get; set; }
		int Periodicity { get; set; }
		WeekDays WeekDays { get; }
		WeekOfMonth WeekOfMonth { get; }
		int DayNumber { get; }
		int Month { get; }
		event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		object Id { get; }
		System.TimeSpan Duration { get; set; }
		void Assign(IRecurrenceInfo recurrenceInfo);
    }
}
