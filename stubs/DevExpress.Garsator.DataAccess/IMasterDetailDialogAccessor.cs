// Stand-in for the control suite's master detail dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IMasterDetailDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
