/*
 * Month picker over named elements that also exposes the chosen value as an integer Month.
 */
using System;

namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Utils;
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Grid;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Linq.Expressions;

    public class MonthEdit : NamedElementComboBoxEdit {
        static MonthEdit() {
            MonthEditSettings.RegisterCustomEdit();
        }

        public int Month {
            get {
                // A null or DBNull edit value reads as 1; any other value must be a boxed int, or
                // the cast throws InvalidCastException.
                if(EditValue == null || EditValue == DBNull.Value)
                    return 1;
                return (int)EditValue;
            }
        }
    }
}
