// Stand-in for the report designer's display type-name helper (absent framework).
using System;
namespace DevExpress.XtraReports.Design {
    public static class DisplayTypeNameHelper {
        public static string GetDisplayTypeName(Type type) { return default; }
    }
}
