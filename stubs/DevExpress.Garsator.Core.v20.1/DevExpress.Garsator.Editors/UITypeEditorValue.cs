// Stand-in for the control suite's UI type editor value (absent framework).
namespace DevExpress.Garsator.Editors {
    public class UITypeEditorValue {
        public object Content { get; set; }
        public object Value { get; set; }
    }
}
