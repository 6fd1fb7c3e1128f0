// Stand-in for the control suite's filter view model (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewModel {
    }
}
