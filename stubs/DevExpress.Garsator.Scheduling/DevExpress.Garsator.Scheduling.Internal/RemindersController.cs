// Stand-in for the scheduler's reminders controller (absent framework).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class RemindersController {
		public ObservableCollection<TriggeredReminder> TriggeredReminders { get; }
		public void UpdateTimerInterval() { }
		public void Update() { }
		public void Dismiss(IEnumerable<ReminderItem> reminders) { }
		public void Dismiss(ReminderItem reminder) { }
		public void Snooze(ReminderItem reminder, TimeSpan value) { }
		public void Snooze(IEnumerable<ReminderItem> reminders, TimeSpan value) { }
		public void UpdateAlertTime(AppointmentItem appointment, ReminderItem reminder, DateTime clientTime) { }
	}
}
