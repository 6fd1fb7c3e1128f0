// Stand-in for the report's range boundary parameter (absent framework).
using System.ComponentModel;
namespace DevExpress.XtraReports.Parameters {
    public class RangeBoundaryParameter : Component {
    }
}
