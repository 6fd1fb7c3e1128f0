// Stand-in for the control suite's command button info (absent framework).
namespace DevExpress.Garsator.Editors {
    public class CommandButtonInfo : System.Windows.FrameworkContentElement {
        public event System.Windows.RoutedEventHandler Click;
        public object Command { get; set; }
    }
}
