// Stand-in for the control suite's open file dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IOpenFileDialogAccessor : IServiceAccessor<IOpenFileDialogService> {
    }
}
