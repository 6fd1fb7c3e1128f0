// Stand-in for the control suite's filter string editor dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IFilterStringEditorDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
