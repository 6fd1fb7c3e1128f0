// Stand-in for the control suite's editor button description (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors {
    public class ButtonInfo : CommandButtonInfo {
        public bool IsDefaultButton { get; set; }
        public object Content { get; set; }
        public System.Windows.Visibility Visibility { get; set; }
    }
}
