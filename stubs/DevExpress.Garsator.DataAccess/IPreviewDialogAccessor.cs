// Stand-in for the control suite's preview dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IPreviewDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
