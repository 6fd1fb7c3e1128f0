// Stand-in for the scheduler's appointment kind (absent framework).
namespace DevExpress.XtraScheduler {
    public enum AppointmentType {
        Pattern,
        Occurrence,
        ChangedOccurrence,
        DeletedOccurrence,
        Normal
    }
}
