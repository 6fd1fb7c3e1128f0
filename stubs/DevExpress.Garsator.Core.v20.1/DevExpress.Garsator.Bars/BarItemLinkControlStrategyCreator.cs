// Stand-in for the control suite's bar item link control strategy factory (absent framework).
using System;
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkControlStrategyCreator {
        public static BarItemLinkControlStrategyCreator Default { get; }
        public void RegisterObject<TLink, TLinkControl, TStrategy>(Func<IBarItemLinkControl, TStrategy> createStrategy) {
        }
    }
}
