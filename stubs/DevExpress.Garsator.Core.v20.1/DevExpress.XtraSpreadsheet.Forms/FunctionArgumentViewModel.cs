// Stand-in for the control suite's function argument dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FunctionArgumentViewModel {
        public bool IsInvalidOrError { get; set; }
        public bool IsRequired { get; set; }
        public object Value { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public string Name { get; set; }
        public bool IsVisible { get; set; }
        public void SetValueCore(string value) {
        }
    }
}
