// Stand-in for the control suite's popup color editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class PopupColorEdit : PopupBaseEdit {
        public bool ShowAlphaChannel { get; set; }
    }
}
