// Stand-in for the control suite's document properties dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DocumentPropertiesViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public System.Collections.Generic.IList<CustomDocumentPropertyViewModel> CustomPropertiesDataSource { get; set; }
        public System.Collections.Generic.Dictionary<DevExpress.XtraSpreadsheet.Model.DefinedName, string> DefinedNamesDataSource { get; set; }
        public DevExpress.XtraSpreadsheet.Model.DefinedName SelectedDefinedName { get; set; }
        public bool LinkToContent { get; set; }
        public int PropertyIndex { get; set; }
        public DevExpress.XtraSpreadsheet.Model.CustomDocumentPropertyType PropertyType { get; set; }
        public string PropertyValue { get; set; }
        public DevExpress.XtraSpreadsheet.Model.DefinedName FindSelectedDefinedName(string name) { return default; }
        public void AddProperty() {
        }
        public void ModifyProperty() {
        }
        public void DeleteProperty() {
        }
        public void ApplyPredefinedProperty(int index) {
        }
    }
}
