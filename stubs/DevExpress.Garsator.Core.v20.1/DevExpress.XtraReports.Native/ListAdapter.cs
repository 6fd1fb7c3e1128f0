// Stand-in for the report layer's typed list adapter (absent framework).
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.XtraReports.Native {
    public static class ListAdapter<T> {
        public static IList<T> FromObjectList(IList list) { return default; }
    }
}
