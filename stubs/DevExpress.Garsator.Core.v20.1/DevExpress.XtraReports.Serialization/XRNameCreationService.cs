// Stand-in for the report serialization's naming service (absent framework).
using System;
namespace DevExpress.XtraReports.Serialization {
    public class XRNameCreationService {
        public static string GetDefaultBaseName(Type type) { return default; }
    }
}
