// Stand-in for the control suite's bar item link control factory (absent framework).
using System;
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkControlCreator {
        public static BarItemLinkControlCreator Default { get; }
        public void RegisterObject(Type linkType, Type linkControlType, Func<object, object> createLinkControl) {
        }
    }
}
