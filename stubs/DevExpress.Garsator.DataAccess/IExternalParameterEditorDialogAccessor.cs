// Stand-in for the control suite's external parameter editor dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IExternalParameterEditorDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
