// Stand-in for the scheduler's reference from an occurrence to its recurrence pattern (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class PatternReference {
        public PatternReference(object id, int recurrenceIndex) { }
        public object Id { get; }
        public int RecurrenceIndex { get; }
    }
}
