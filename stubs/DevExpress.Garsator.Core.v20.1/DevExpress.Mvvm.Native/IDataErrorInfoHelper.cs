// Stand-in for the control suite's data error info helper (absent framework).
namespace DevExpress.Mvvm.Native {
    public static class IDataErrorInfoHelper {
        public static bool HasErrors(object owner, int deep) { return default; }
        public static bool HasErrors(this System.ComponentModel.IDataErrorInfo owner) { return default; }
    }
}
