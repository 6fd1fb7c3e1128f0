// Stand-in for the scheduler's appointment kind (absent framework).
namespace DevExpress.XtraScheduler {
    public enum AppointmentType {
        Normal,
        Pattern,
        Occurrence,
        ChangedOccurrence,
        DeletedOccurrence
    }
}
