/*
 * Combo box for durations. Its static constructor runs DurationEditSettings.RegisterCustomEdit
 * once, the first time the type is used, before any instance is built.
 */
namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Utils;
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Grid;
    using System.Windows;
    using System.Windows.Controls;
    using System.Linq.Expressions;

    [DXToolboxBrowsable]
    [ToolboxTabName("DX.20.1: Scheduling")]
    public class DurationEdit : ComboBoxEdit {
        static DurationEdit() {
            DurationEditSettings.RegisterCustomEdit();
        }
    }
}
