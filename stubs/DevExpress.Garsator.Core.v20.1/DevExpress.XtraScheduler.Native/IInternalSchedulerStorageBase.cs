// Stand-in for the scheduler's internal storage contract (absent framework).
using System.Collections.Generic;
namespace DevExpress.XtraScheduler.Native {
    public interface IInternalSchedulerStorageBase {
        TimeZoneEngine TimeZoneEngine { get; }
        HashSet<IStorageVisualClient> GetClientControls();
    }
}
