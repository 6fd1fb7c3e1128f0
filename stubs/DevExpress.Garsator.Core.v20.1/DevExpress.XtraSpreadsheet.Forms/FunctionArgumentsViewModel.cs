// Stand-in for the control suite's function arguments dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    /// <summary>
    /// PropertyChanged is never raised in this stub, unlike the library class, which raises it.
    /// </summary>
    public class FunctionArgumentsViewModel : IReferenceEditViewModel, System.ComponentModel.INotifyPropertyChanged {
        public System.Collections.ObjectModel.ObservableCollection<FunctionArgumentViewModel> Arguments { get; set; }
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl SpreadsheetControl { get; set; }
        public string FunctionName { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
