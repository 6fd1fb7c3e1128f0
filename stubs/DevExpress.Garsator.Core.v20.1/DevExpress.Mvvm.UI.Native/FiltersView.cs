// Stand-in for the control suite's filters view (absent framework).
namespace DevExpress.Mvvm.UI.Native {
    public class FiltersView {
        public System.Collections.Generic.IEnumerable<DevExpress.Data.IParameter> ExistingParameters { get; set; }
        public DevExpress.Data.PropertyInfoCollection AdditionalProperties { get; set; }
        public DevExpress.DataAccess.Native.Filtering.IFilterPresenter Presenter { get; set; }
    }
}
