// Stand-in for the control suite's DX image converter (absent framework).
namespace DevExpress.Mvvm.Native {
    public class DXImageConverter {
        public object ConvertFromInvariantString(object arg0) { return default; }
    }
}
