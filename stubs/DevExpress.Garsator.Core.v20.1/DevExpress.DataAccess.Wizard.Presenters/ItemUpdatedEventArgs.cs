// Stand-in for the control suite's item updated event args (absent framework).
using System;

namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ItemUpdatedEventArgs : EventArgs {
        public ItemUpdatedEventArgs() { }
        public ItemUpdatedEventArgs(object arg0) { }
    }
}
