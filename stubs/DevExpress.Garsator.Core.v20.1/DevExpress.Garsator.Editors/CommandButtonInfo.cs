// Stand-in for the control suite's command button info (absent framework).
namespace DevExpress.Garsator.Editors {
    public class CommandButtonInfo : ButtonInfo {
        public event System.EventHandler Click;
        public object Command { get; set; }
    }
}
