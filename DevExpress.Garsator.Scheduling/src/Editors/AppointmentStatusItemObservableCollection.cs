/*
 * Lists the scheduler's status items unchanged, reading StatusItems when a scheduler is assigned.
 */
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class AppointmentStatusItemObservableCollection : ItemObservableCollection {
        protected override System.Collections.IEnumerable ItemsSource {
            get { return Scheduler.StatusItems; }
        }
    }
}
