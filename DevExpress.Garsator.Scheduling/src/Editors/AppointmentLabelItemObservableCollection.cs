/*
 * Lists the scheduler's label items unchanged, reading LabelItems when a scheduler is assigned.
 */
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class AppointmentLabelItemObservableCollection : ItemObservableCollection {
        protected override System.Collections.IEnumerable ItemsSource {
            get { return Scheduler.LabelItems; }
        }
    }
}
