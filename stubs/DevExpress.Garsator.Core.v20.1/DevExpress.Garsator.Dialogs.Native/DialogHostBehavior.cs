// Stand-in for the control suite's dialog host behavior (absent framework).
namespace DevExpress.Garsator.Dialogs.Native {
    public class DialogHostBehavior<T> : IDialogHostBehavior {
        public DialogHostBehavior(T dialogController) {
        }
    }
}
