// Stand-in for the control suite's expression editor dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IExpressionEditorDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
