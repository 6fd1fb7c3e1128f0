// Stand-in for the control suite's attachable object base (absent framework).
namespace DevExpress.Mvvm.UI.Interactivity {
    public class AttachableObjectBase {
        public object Attach(object arg0) { return default; }
        public object Detach() { return default; }
    }
}
