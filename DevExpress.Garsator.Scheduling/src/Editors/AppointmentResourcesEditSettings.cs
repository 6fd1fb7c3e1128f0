/*
 * Editor settings for AppointmentResourcesEdit that pair the editor and settings types in the
 * default settings provider and default to checked combo box styling.
 */
namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Helpers;
    using DevExpress.Garsator.Editors.Internal;
    using DevExpress.Garsator.Editors.Native;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Grid;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    public class AppointmentResourcesEditSettings : ItemComboBoxEditSettings {
        /// <summary>
        /// Called from both this class's and the editor's static constructors, so the pairing is
        /// registered whichever of the two types is used first.
        /// </summary>
        internal static void RegisterEditor() {
            EditorSettingsProvider.Default.RegisterUserEditor(typeof(AppointmentResourcesEdit),
                typeof(AppointmentResourcesEditSettings),
                () => new AppointmentResourcesEdit(), () => new AppointmentResourcesEditSettings());
        }

        static AppointmentResourcesEditSettings() {
            RegisterEditor();
        }

        public AppointmentResourcesEditSettings() {
            // SetCurrentValue changes the value without changing its value source, so an existing
            // binding on StyleSettings is kept instead of being replaced by a local value.
            SetCurrentValue(BaseEditSettings.StyleSettingsProperty, new CheckedComboBoxStyleSettings());
        }
    }
}
