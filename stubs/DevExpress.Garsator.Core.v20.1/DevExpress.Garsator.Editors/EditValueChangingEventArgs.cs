// Stand-in for the control suite's edit value changing event data (absent framework).
namespace DevExpress.Garsator.Editors {
    public class EditValueChangingEventArgs : EditValueChangedEventArgs {
    }
}
