// Stand-in for the control suite's filter view model (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewModel {
        public object FilterEditorApplier { get; set; }
        public string FilterString { get; set; }
        public static object Create(object arg0, object arg1, object arg2, object arg3, object arg4) { return default; }
    }
}
