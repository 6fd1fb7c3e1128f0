// Stand-in for the control suite's choose EF stored procedures dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IChooseEFStoredProceduresDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
