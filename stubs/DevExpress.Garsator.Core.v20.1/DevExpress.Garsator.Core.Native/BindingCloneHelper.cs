// Stand-in for the control suite's binding clone helper (absent framework).
using System.Windows.Data;
namespace DevExpress.Garsator.Core.Native {
    public static class BindingCloneHelper {
        public static BindingBase Clone(BindingBase binding, object source) { return default; }
    }
}
