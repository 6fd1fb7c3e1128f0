/*
 * Base for lists of scheduler items. Assigning Scheduler points Source at the subclass's
 * ItemsSource, or at null when the scheduler is cleared. Each item passes through ItemsSelector,
 * which returns it unchanged unless a subclass overrides it.
 */
using DevExpress.Garsator.Bars.Native;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Editors {
    public abstract class ItemObservableCollection : ObservableCollectionConverter<object, object> {
        private SchedulerControl scheduler;

        public SchedulerControl Scheduler {
            get { return scheduler; }
            set {
                // Assigning the same scheduler again does not re-read ItemsSource.
                if(scheduler == value)
                    return;
                scheduler = value;
                this.Source = (scheduler == null) ? null : ItemsSource;
            }
        }
        protected abstract IEnumerable ItemsSource { get; }

        protected ItemObservableCollection() {
            Selector = (x) => ItemsSelector(x);
        }
        protected virtual object ItemsSelector(object parameter) { return parameter; }
    }
}
