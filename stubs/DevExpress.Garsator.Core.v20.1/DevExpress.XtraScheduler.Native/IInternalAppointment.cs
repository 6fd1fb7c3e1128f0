// Stand-in for the scheduler's internal appointment contract (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public interface IInternalAppointment {
        TimeInterval GetInterval();
        object RecurrenceInfoId { get; }
    }
}
