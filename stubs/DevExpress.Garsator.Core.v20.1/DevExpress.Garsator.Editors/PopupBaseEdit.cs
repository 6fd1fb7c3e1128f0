// Stand-in for the control suite's popup editor base (absent framework).
namespace DevExpress.Garsator.Editors {
    public class PopupBaseEdit : ButtonEdit {
    }
}
