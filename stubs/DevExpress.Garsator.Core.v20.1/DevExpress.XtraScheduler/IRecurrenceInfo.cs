// Stand-in for the control suite's recurrence info contract (absent framework).
namespace DevExpress.XtraScheduler {
	public interface IRecurrenceInfo {
		event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		object Id { get; }
		RecurrenceType Type { get; set; }
		RecurrenceRange Range { get; set; }
		int Periodicity { get; set; }
		System.DateTime Start { get; set; }
		System.TimeSpan Duration { get; set; }
		void Assign(IRecurrenceInfo recurrenceInfo);
	}
}
