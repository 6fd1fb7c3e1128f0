// Stand-in for the control suite's editor settings registry (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class EditorSettingsProvider {
        public static EditorSettingsProvider Default { get { return default; } }
        public void RegisterUserEditor(System.Type editorType, System.Type settingsType, System.Func<DevExpress.Garsator.Editors.BaseEdit> createEditor, System.Func<BaseEditSettings> createSettings) {
        }
    }
}
