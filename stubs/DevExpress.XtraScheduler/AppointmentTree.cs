// Stand-in for the scheduler's appointment interval tree (absent from the part's sources); its root is the part's AppointmentTreeNode, so it cannot live in the stub assembly.
using System.Collections.Generic;
using System.Threading;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Internal {
    class AppointmentTree {
        public AppointmentTreeNode Root { get; }
        public IEnumerable<Appointment> GetAppointments(TimeInterval interval, string timeZoneId, CancellationToken cancellation) { return default; }
        public Dictionary<object, Appointment> GetEarlierThanEndAppointments(TimeInterval searchInterval, string timeZoneId, AppointmentResourcesMatchFilter filter, CancellationToken token) { return default; }
        public Dictionary<object, Appointment> GetLaterThanStartAppointments(TimeInterval searchInterval, string timeZoneId, AppointmentResourcesMatchFilter filter, CancellationToken token) { return default; }
        public void Add(TimeInterval interval, string timeZoneId, Appointment apt) { }
        public void Remove(TimeInterval interval, string timeZoneId, Appointment apt) { }
        public void Clear() { }
    }
}
