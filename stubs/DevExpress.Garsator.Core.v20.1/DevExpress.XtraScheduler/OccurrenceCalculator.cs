// Stand-in for the scheduler's occurrence calculator (absent framework).
namespace DevExpress.XtraScheduler {
    public class OccurrenceCalculator {
        /// <summary>
        /// Null here; DevExpress returns a working calculator.
        /// </summary>
        public static OccurrenceCalculator CreateInstance(RecurrenceInfo recurrenceInfo) { return default; }
        public TimeInterval CalcOccurrenceByIndex(int index, Appointment pattern) { return default; }
        public int CalcLastOccurrenceIndex(Appointment pattern) { return default; }
    }
}
