// Stand-in for the diagram core's event subscription handle (absent framework).
using System;
namespace DevExpress.Diagram.Core.Native {
    public class Subscription {
        public Subscription(Action unsubscribe) { }
    }
}
