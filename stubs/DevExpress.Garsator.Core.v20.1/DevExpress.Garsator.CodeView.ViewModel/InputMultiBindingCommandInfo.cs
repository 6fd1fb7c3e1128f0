// Stand-in for the code view's context menu command info (absent framework).
using System.Windows.Input;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public class InputMultiBindingCommandInfo {
        public string Caption { get; }
        public string GestureString { get; }
        public ICommand Command { get; }
    }
}
