// Stand-in for the scheduler's layout change actions (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    [Flags]
    public enum ChangeActions {
        RecalcViewLayout = 1,
        RecalcCalculatedContainers = 2,
        ClearPreliminaryCellContainers = 4,
        RecalcPreliminaryLayout = 8,
        ClearPreliminaryAppointments = 16
    }
}
