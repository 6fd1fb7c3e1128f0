// Stand-in for the control suite's join editor item (absent framework).
namespace DevExpress.Mvvm {
    public class JoinEditorItem {
    }
}
