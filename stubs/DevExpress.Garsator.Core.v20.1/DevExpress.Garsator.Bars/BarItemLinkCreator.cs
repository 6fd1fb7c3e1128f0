// Stand-in for the control suite's bar item link factory (absent framework).
using System;
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkCreator {
        public static BarItemLinkCreator Default { get; }
        public void RegisterObject(Type itemType, Type linkType, Func<object, object> createLink) {
        }
    }
}
