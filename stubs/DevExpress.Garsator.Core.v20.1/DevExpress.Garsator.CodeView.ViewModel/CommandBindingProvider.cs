// Stand-in for the code view's command binding provider (absent framework).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public class CommandBindingProvider {
        public static readonly string nameofContextMenu;
        public event PropertyChangedEventHandler PropertyChanged;
        public IEnumerable<InputBinding> Bindings { get; }
        public IEnumerable<InputMultiBindingCommandInfo> ContextMenu { get; }
        /// <summary>
        /// In this stub, added commands are dropped and Bindings stays null, unlike the library.
        /// </summary>
        public void AddContextMenuCommand(string name, string caption, ICommand command, Key key, ModifierKeys modifiers) { }
        public void AddBinding(string name, ICommand command, Key key, ModifierKeys modifiers = ModifierKeys.None) { }
    }
}
