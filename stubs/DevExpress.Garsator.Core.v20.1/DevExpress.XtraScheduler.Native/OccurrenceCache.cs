// Stand-in for the scheduler's occurrence cache (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class OccurrenceCache {
    }
}
