// Stand-in for the control suite's empty default editor view info (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class EmptyDefaultEditorViewInfo : IDefaultEditorViewInfo {
        public static EmptyDefaultEditorViewInfo Instance { get { return default; } }
    }
}
