/*
 * Lists the scheduler's resource items unchanged, reading ResourceItems when a scheduler is
 * assigned.
 */
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class AppointmentResourcesItemObservableCollection : ItemObservableCollection {
        protected override System.Collections.IEnumerable ItemsSource {
            get { return Scheduler.ResourceItems; }
        }
    }
}
