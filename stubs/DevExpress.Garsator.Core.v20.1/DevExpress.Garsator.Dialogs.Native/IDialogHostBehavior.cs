// Stand-in for the control suite's dialog host behavior contract (absent framework).
namespace DevExpress.Garsator.Dialogs.Native {
    public interface IDialogHostBehavior {
    }
}
