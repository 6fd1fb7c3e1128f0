// Stand-in for the control suite's bar item link factory (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkCreator {
        public static BarItemLinkCreator Default { get { return default; } }
        public void RegisterObject(System.Type itemType, System.Type linkType, System.Func<object, object> create) {
        }
    }
}
