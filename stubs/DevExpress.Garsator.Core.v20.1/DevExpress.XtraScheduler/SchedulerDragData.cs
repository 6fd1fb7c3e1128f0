// Stand-in for the scheduler's drag data (absent framework).
namespace DevExpress.XtraScheduler {
    public class SchedulerDragData {
        public AppointmentBaseCollection Appointments { get; }
    }
}
