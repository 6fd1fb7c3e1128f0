// Stand-in for the control suite's data field settings pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DataFieldSettingsPivotTableViewModel {
        public int BaseField { get; set; }
        /// <summary>
        /// Never raised in this stub, even when BaseField is set.
        /// </summary>
        public event System.EventHandler BaseFieldChanged;
        public System.Collections.IEnumerable BaseFieldNameValues { get; set; }
        public int BaseItem { get; set; }
        public bool BaseItemEnabled { get; set; }
        public string BaseItemName { get; set; }
        public System.Collections.Generic.Dictionary<int, string> BaseItemTable { get; set; }
        public System.Collections.IEnumerable BaseItemTableValues { get; set; }
        public string GetBaseItemNameStringByInt(int index) { return default; }
        public System.Collections.Generic.Dictionary<int, string> PopulateBaseItemTable(int baseField, bool flag) { return default; }
        public int NumberFormatIndex { get; set; }
    }
}
