// Stand-in for the control suite's grid view base (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
    public class DataViewBase : Control {
        protected virtual DataViewBehavior CreateViewBehavior() {
            return default;
        }
    }
}
