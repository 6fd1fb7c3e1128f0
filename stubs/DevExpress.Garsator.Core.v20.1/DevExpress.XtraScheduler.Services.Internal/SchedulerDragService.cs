// Stand-in for the scheduler's drag data service (absent framework).
using System.Windows.Forms;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler.Services.Internal {
    public static class SchedulerDragService {
        public static SchedulerDragData GetSchedulerDragData(InnerSchedulerControl control, IDataObject dataObject) { return default; }
    }
}
