/*
 * Control that stores a list of recurrence types and the selected type as dependency properties,
 * with no list and Daily selected by default. It adds no behavior of its own beyond its default
 * style key, so both values are only held for its style to use.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraScheduler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class RecurrenceTypeControl : Control {
        public static readonly DependencyProperty RecurrenceTypesProperty;
        public static readonly DependencyProperty RecurrenceTypeProperty;

        public IEnumerable<RecurrenceType> RecurrenceTypes {
            get { return (IEnumerable<RecurrenceType>)GetValue(RecurrenceTypesProperty); }
            set { SetValue(RecurrenceTypesProperty, value); }
        }

        public RecurrenceType RecurrenceType {
            get { return (RecurrenceType)GetValue(RecurrenceTypeProperty); }
            set { SetValue(RecurrenceTypeProperty, value); }
        }

        static RecurrenceTypeControl() {
            var dProp = DependencyPropertyRegistrator<RecurrenceTypeControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.RecurrenceTypes, out RecurrenceTypesProperty, null)
                .Register(x => x.RecurrenceType, out RecurrenceTypeProperty, RecurrenceType.Daily);
        }
    }
}
