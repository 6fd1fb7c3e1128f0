// Stand-in for the control suite's SQL data providers enumeration (absent framework).
using System;

namespace DevExpress.DataAccess.Wizard {
    [Flags]
    public enum SqlDataProviders {
        All,
    }
}
