/*
 * Base for recurrence editors. It registers the RecurrenceInfo dependency property, with a default
 * of null, and forwards each change to the virtual OnRecurrenceInfoChanged so that subclasses can
 * rebuild their own state.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraScheduler;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Editors {
    public abstract class RecurrenceInfoControlBase : Control {
        public static readonly DependencyProperty RecurrenceInfoProperty;

        public IRecurrenceInfo RecurrenceInfo {
            get { return (IRecurrenceInfo)GetValue(RecurrenceInfoProperty); }
            set { SetValue(RecurrenceInfoProperty, value); }
        }

        static RecurrenceInfoControlBase() {
            var dProp = DependencyPropertyRegistrator<RecurrenceInfoControlBase>.New()
                .Register(x => x.RecurrenceInfo, out RecurrenceInfoProperty, null,
                    (x, oldValue, newValue) => x.OnRecurrenceInfoChanged(oldValue, newValue));
        }

        /// <summary>
        /// Empty here, so overrides can call base without side effects.
        /// </summary>
        protected virtual void OnRecurrenceInfoChanged(IRecurrenceInfo oldValue, IRecurrenceInfo newValue) {
        }
    }
}
