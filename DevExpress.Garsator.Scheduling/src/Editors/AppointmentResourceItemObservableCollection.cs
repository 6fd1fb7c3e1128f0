/*
 * Mirrors the scheduler's resource items as BrushedResourceItem wrappers, optionally led by one
 * entry for the empty resource. That leading entry shifts the position of every source item by
 * one, so incremental adds and removes are offset before the base handlers apply them. Toggling
 * ShowEmptyResource rebuilds the whole list.
 */
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class AppointmentResourceItemObservableCollection : ItemObservableCollection {
        private bool showEmptyResource = true;

        public bool ShowEmptyResource {
            get => showEmptyResource;
            set {
                // Assigning the current value again skips the rebuild.
                if (showEmptyResource == value) return;
                showEmptyResource = value;
                OnReset();
            }
        }

        protected override IEnumerable ItemsSource {
            get { return Scheduler.ResourceItems; }
        }

        protected override void OnReset() {
            Clear();

            // Without a source or a selector the list stays empty after the Clear.
            if (Source == null || Selector == null)
                return;

            if (showEmptyResource)
                Add(Selector(ResourceItemEmpty.Resource));

            foreach (var parameter in Source)
                Add(Selector(parameter));
        }
        protected override void OnRemove(int p, IList list) {
            var index = CalculateStartingIndex(p);
            base.OnRemove(index, list);
        }
        protected override void OnAdd(int p, IList list) {
            var index = CalculateStartingIndex(p);
            base.OnAdd(index, list);
        }

        /// <summary>
        /// Each source item is wrapped so that the list can expose its brush alongside the item.
        /// </summary>
        protected override object ItemsSelector(object parameter) {
            var rr = parameter as ResourceItem;
            return new BrushedResourceItem(rr);
        }

        private int CalculateStartingIndex(int p) {
            // Indexes outside 0..Count become 0; with the empty entry, source index 2 maps to 3.
            var index = p >= 0 && p <= Count ? p : 0;
            if (showEmptyResource) index++;
            return index;
        }
    }
}
