// Stand-in for the control suite's dictionary lookup helper (absent framework).
using System.Collections.Generic;
namespace DevExpress.XtraScheduler.Internal {
    public static class DictionaryHelpers {
        public static TValue Get<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) { return default; }
    }
}
