// Stand-in for the scheduler's reference from an occurrence to its recurrence pattern (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class PatternReference {
		public PatternReference(object recurrenceInfoId, int recurrenceIndex) { }
		public object Id { get; }
		public int RecurrenceIndex { get; }
	}
}
