// Stand-in for the control suite's recurrence info contract (absent framework).
using System;

namespace DevExpress.XtraScheduler {
	public interface IRecurrenceInfo {
		RecurrenceType Type { get; }
		RecurrenceRange Range { get; }
		DateTime Start { get; }
		int Periodicity { get; }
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
