// Stand-in for the control suite's password dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IPasswordDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
