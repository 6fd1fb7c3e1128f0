// Stand-in for the control suite's message box accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IMessageBoxAccessor : IServiceAccessor<IMessageBoxService> {
    }
}
