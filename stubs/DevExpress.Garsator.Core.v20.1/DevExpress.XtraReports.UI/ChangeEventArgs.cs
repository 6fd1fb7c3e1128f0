// Stand-in for the report control's change event data (absent framework).
using System;
namespace DevExpress.XtraReports.UI {
    public class ChangeEventArgs : EventArgs {
    }
}
