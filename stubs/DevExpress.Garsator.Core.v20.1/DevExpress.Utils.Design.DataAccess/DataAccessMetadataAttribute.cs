// Stand-in for the control suite's data-access designer metadata (absent framework).
using System;
namespace DevExpress.Utils.Design.DataAccess {
    public class DataAccessMetadataAttribute : Attribute {
        public DataAccessMetadataAttribute(string technologies) { }
        public string SupportedProcessingModes { get; set; }
        public string Platform { get; set; }
    }
}
