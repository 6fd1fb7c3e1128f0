// Stand-in for the control suite's custom document property dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class CustomDocumentPropertyViewModel {
        public string Name { get; set; }
        public string LinkDefinedName { get; set; }
        public DevExpress.XtraSpreadsheet.Model.CustomDocumentPropertyType Type { get; set; }
        public DevExpress.XtraSpreadsheet.Model.VariantValue Value { get; set; }
    }
}
