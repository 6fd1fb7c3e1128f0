// Stand-in for the control suite's collection synchronisation helper (absent framework).
using System;
using System.Collections;
using System.Collections.Specialized;
namespace DevExpress.Garsator.Core.Native {
    public static class SyncCollectionHelper {
        public static void SyncCollection(NotifyCollectionChangedEventArgs e, IList target, IList source, Func<object, object> convertItemAction) { }
    }
}
