// Stand-in for the control suite's editor bar item (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Bars {
    public class BarEditItem : FrameworkContentElement {
        public object EditSettings { get; set; }
    }
}
