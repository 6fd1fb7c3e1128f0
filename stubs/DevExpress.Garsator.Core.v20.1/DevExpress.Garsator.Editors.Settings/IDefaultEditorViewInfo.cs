// Stand-in for the control suite's default editor view info contract (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public interface IDefaultEditorViewInfo {
    }
}
