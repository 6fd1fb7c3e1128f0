// Stand-in for the control suite's button editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ButtonEdit : TextEdit {
        public bool AllowDefaultButton { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<ButtonInfo> Buttons { get; set; }
    }
}
