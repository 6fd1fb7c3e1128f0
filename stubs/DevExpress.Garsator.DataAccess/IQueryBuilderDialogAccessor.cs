// Stand-in for the control suite's query builder dialog accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface IQueryBuilderDialogAccessor : IServiceAccessor<IDialogService> {
    }
}
