// Stand-in for the control suite's parameter editor (absent framework).
namespace DevExpress.Garsator.Printing.Native.Editors {
    public class ParameterEditor {
        public object GetValue(object arg0) { return default; }
        public void SetValue(object arg0, object arg1) { }
    }
}
