// Stand-in for the control suite's dialog content contract (absent framework).
namespace DevExpress.Garsator.Core {
    public interface IDialogContent {
        bool CanCloseWithOKResult();
        void OnOk();
        void OnApply();
    }
}
