// Stand-in for the control suite's animated expander (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class DXExpander : Decorator {
        public bool IsExpanded { get; set; }
    }
}
