// Stand-in for the control suite's support parent view model contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface ISupportParentViewModel {
        object ParentViewModel { get; }
    }
}
