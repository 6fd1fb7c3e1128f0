// Stand-in for the control suite's pivot table calculated item dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    /// <summary>
    /// Setters and Populate methods raise no PropertyChanged here and return defaults, unlike the
    /// library class, which raises the event.
    /// </summary>
    public class PivotTableCalculatedItemViewModel : PivotTableCalculatedFieldItemViewModel, System.ComponentModel.INotifyPropertyChanged {
        public string CalculatedItem { get; set; }
        public System.Collections.Generic.IEnumerable<string> CalculatedItems { get; set; }
        public System.Collections.Generic.Dictionary<string, int> CalculatedItemsTable { get; set; }
        public DevExpress.XtraSpreadsheet.Model.PivotField Field { get; set; }
        public System.Collections.IEnumerable Items { get; set; }
        public string ItemName { get; set; }
        public string NewCalculatedItemName { get; set; }
        public int SelectedFieldIndex { get; set; }
        public bool IsCalculatedItemNeedsToBeUpdated { get; set; }
        public bool IsDeleteEnabled { get; set; }
        public bool IsModifyEnabled { get; set; }
        public bool IsModifyVisible { get; set; }
        public bool IsNewCalculatedItemNeedsToAdd { get; set; }
        public System.Collections.Generic.Dictionary<string, int> PopulateCalculatedItemsTable(int fieldIndex) { return default; }
        public System.Collections.IEnumerable PopulateItemsList(DevExpress.XtraSpreadsheet.Model.PivotField field) { return default; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
