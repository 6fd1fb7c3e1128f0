// Stand-in for the control suite's super tip (absent framework).
namespace DevExpress.Garsator.Core {
    public class SuperTip {
        public System.Collections.Generic.List<SuperTipItem> Items { get; set; }
    }
}
