// Stand-in for the control suite's report control parameter collection (absent framework).
using System.Collections.ObjectModel;
namespace DevExpress.XtraReports.UI {
    public class XRControlParameterCollection : Collection<XRControlParameter> {
    }
}
