// Stand-in for the control suite's parameter renamed event args (absent framework).
using System;

namespace DevExpress.DataAccess.Wizard.Views {
    public class ParameterRenamedEventArgs : EventArgs {
    }
}
