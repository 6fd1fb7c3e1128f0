// Stand-in for the control suite's filter presenter contract (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public interface IFilterPresenter {
        DevExpress.Data.IParameter CreateParameter(string name, System.Type type);
    }
}
