/*
 * Carries a parameter's old and new names with a routed event; both are fixed at construction.
 */
using System.Windows;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class RenameParameterEventArgs : RoutedEventArgs {
        private readonly string oldName;
        private readonly string newName;

        public RenameParameterEventArgs(RoutedEvent routedEvent, object source, string oldName, string newName)
            : base(routedEvent, source) {
            this.oldName = oldName;
            this.newName = newName;
        }

        public string OldName {
            get { return this.oldName; }
        }

        public string NewName {
            get { return this.newName; }
        }
    }
}
