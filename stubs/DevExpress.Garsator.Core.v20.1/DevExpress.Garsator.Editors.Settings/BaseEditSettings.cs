// Stand-in for the control suite's editor settings base (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class BaseEditSettings : System.Windows.DependencyObject {
        public DevExpress.Garsator.Editors.BaseEdit CreateEditor() { return default; }
        public void ApplyToEdit(DevExpress.Garsator.Editors.BaseEdit edit, bool assignEditorSettings, IDefaultEditorViewInfo defaultViewInfo) {
        }
    }
}
