/*
 * Declares a checked combo box editor for an appointment's resources, and a small wrapper that
 * exposes a resource item's brush. On first use, the editor's static constructor registers the
 * editor and settings pairing. The editor then supplies a resources item collection and checked
 * combo box style settings.
 */
namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Utils;
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Internal;
    using DevExpress.Garsator.Editors.Native;
    using DevExpress.Garsator.Editors.Settings;
    using System.Windows.Media;

    [DXToolboxBrowsable]
    [ToolboxTabName("DX.20.1: Scheduling")]
    public class AppointmentResourcesEdit : ItemComboBoxEdit {
        static AppointmentResourcesEdit() {
            DependencyPropertyRegistrator<AppointmentResourcesEdit>.New()
                .OverrideDefaultStyleKey();
            // This runs the shared registration even if the settings class has not been used yet.
            AppointmentResourcesEditSettings.RegisterEditor();
        }

        protected override ItemObservableCollection CreateItemCollection() {
            return new AppointmentResourcesItemObservableCollection();
        }

        protected override BaseEditStyleSettings CreateStyleSettings() {
            return new CheckedComboBoxStyleSettings();
        }
    }

    /// <summary>
    /// Brush is read from the wrapped item on each access rather than stored, so it follows the
    /// item's current brush.
    /// </summary>
    public class BrushedResourceItem {
        public Brush Brush
            => ResourceItem.Brush;
        public ResourceItem ResourceItem { get; }

        public BrushedResourceItem(ResourceItem resourceItem) {
            ResourceItem = resourceItem;
        }
    }
}
