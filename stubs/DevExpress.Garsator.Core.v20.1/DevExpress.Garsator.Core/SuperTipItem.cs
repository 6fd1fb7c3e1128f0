// Stand-in for the control suite's super tip item (absent framework).
namespace DevExpress.Garsator.Core {
    public class SuperTipItem {
        public object Content { get; set; }
    }
}
