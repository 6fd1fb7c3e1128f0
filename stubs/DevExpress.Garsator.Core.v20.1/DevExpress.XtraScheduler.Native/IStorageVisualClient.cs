// Stand-in for the scheduler's storage client contract (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    public interface IStorageVisualClient {
        TimeZoneInfo ClientTimeZone { get; }
        TimeInterval FromClientTime(TimeInterval interval);
    }
}
