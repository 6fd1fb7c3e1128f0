// Stand-in for the control suite's join editor dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IJoinEditorDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
