// Stand-in for the control suite's editor popup (absent framework).
namespace DevExpress.Garsator.Editors.Popups {
    public class EditorPopupBase {
    }
}
