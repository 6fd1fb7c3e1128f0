// Stand-in for the control suite's lookup editor base (absent framework).
namespace DevExpress.Garsator.Editors {
    public class LookUpEditBase : PopupBaseEdit {
    }
}
