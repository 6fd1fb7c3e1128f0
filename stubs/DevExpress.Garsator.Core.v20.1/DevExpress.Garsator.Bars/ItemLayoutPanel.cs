// Stand-in for the control suite's bar item layout panel (absent framework).
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Bars {
    public class ItemLayoutPanel : Panel {
        public Transform ArrowTransform { get; set; }
    }
}
