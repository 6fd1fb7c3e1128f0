// Stand-in for the control suite's shell item filter contract (absent framework).
namespace DevExpress.Dialogs.Core.Items {
    public interface IFilterInfo {
    }
}
