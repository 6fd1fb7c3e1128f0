// Stand-in for the control suite's filters view (absent framework).
namespace DevExpress.Mvvm.UI.Native {
    public class FiltersView {
        public bool ExistingParameters { get; set; }
        public object AdditionalProperties { get; set; }
        public object Presenter { get; set; }
    }
}
