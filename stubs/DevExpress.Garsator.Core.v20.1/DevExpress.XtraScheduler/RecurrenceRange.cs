// Stand-in for the scheduler's recurrence range kind (absent framework).
namespace DevExpress.XtraScheduler {
    public enum RecurrenceRange {
        NoEndDate,
        OccurrenceCount,
        EndByDate
    }
}
