// Stand-in for the control suite's UI type editor value (absent framework).
namespace DevExpress.Garsator.DataAccess.Native.Wizard.Views {
    public class UITypeEditorValue {
        public object Content { get; set; }
    }
}
