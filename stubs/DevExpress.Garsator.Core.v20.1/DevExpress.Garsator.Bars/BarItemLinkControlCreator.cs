// Stand-in for the control suite's bar item link control factory (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkControlCreator {
        public static BarItemLinkControlCreator Default { get { return default; } }
        public void RegisterObject(System.Type linkType, System.Type controlType, System.Func<object, object> create) {
        }
    }
}
