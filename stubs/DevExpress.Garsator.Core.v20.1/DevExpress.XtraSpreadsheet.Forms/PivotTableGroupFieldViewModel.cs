// Stand-in for the control suite's pivot table group field dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    /// <summary>
    /// No setter raises PropertyChanged in this stub, unlike the library class, which raises it
    /// when values change.
    /// </summary>
    public class PivotTableGroupFieldViewModel : System.ComponentModel.INotifyPropertyChanged {
        public DevExpress.XtraSpreadsheet.Model.PivotTable PivotTable { get; set; }
        public DevExpress.XtraSpreadsheet.Model.IErrorHandler ErrorHandler { get; set; }
        public bool IsGroupByDate { get; set; }
        public DevExpress.XtraSpreadsheet.Model.PivotCacheGroupValuesBy GroupBy { get; set; }
        public System.Collections.Generic.Dictionary<DevExpress.XtraSpreadsheet.Model.PivotCacheGroupValuesBy, string> GroupByTable { get; set; }
        public System.Collections.IEnumerable GroupByValues { get; set; }
        public bool IsAnyTimeTypeSelected { get; set; }
        public bool NumberOfDaysEnabled { get; set; }
        public bool StartingAt { get; set; }
        public bool EndingAt { get; set; }
        public object StartValue { get; set; }
        public object EndValue { get; set; }
        public object DefaultMinValue { get; set; }
        public object DefaultMaxValue { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
