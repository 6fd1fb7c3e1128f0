/*
 * Combo box for a WeekOfMonth value, defaulting to First, that keeps the WeekOfMonth property and
 * the selected list item in step in both directions. Its static constructor also runs the
 * WeekOfMonthEditSettings registration on first use of the type.
 */
using System.Linq;

namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Helpers;
    using DevExpress.Garsator.Editors.Internal;
    using DevExpress.Garsator.Editors.Native;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Grid;
    using DevExpress.XtraScheduler;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    public class WeekOfMonthEdit : NamedElementComboBoxEdit {
        public static readonly DependencyProperty WeekOfMonthProperty;

        public WeekOfMonth WeekOfMonth {
            get { return (WeekOfMonth)GetValue(WeekOfMonthProperty); }
            set { SetValue(WeekOfMonthProperty, value); }
        }

        static WeekOfMonthEdit() {
            var dProp = DependencyPropertyRegistrator<WeekOfMonthEdit>.New()
                .Register(x => x.WeekOfMonth, out WeekOfMonthProperty, WeekOfMonth.First,
                    (x, oldValue, newValue) => x.OnWeekOfMonthChanged(oldValue, newValue));

            WeekOfMonthEditSettings.RegisterCustomEdit();
        }

        protected override void OnSelectedItemChanged(object oldValue, object newValue) {
            base.OnSelectedItemChanged(oldValue, newValue);
            var namedElement = newValue as NamedElement;
            // Only items whose Id is a WeekOfMonth value update the property; any other selection,
            // or a cleared selection, leaves it unchanged.
            if (namedElement != null && namedElement.Id != null && namedElement.Id is WeekOfMonth) 
                WeekOfMonth = (WeekOfMonth)namedElement.Id;
        }

        void OnWeekOfMonthChanged(WeekOfMonth oldValue, WeekOfMonth newValue)
            => SelectedItem = ((LookUpEditSettingsBase)Settings).GetItemFromValue(newValue);
    }
}
