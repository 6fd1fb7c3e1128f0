// Stand-in for the control suite's parameter renamed event args (absent framework).
using System;

namespace DevExpress.DataAccess.Wizard.Views {
    public class ParameterRenamedEventArgs : EventArgs {
        public ParameterRenamedEventArgs() { }
        public ParameterRenamedEventArgs(object arg0, object arg1, object arg2) { }
    }
}
