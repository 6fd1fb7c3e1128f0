// Stand-in for the report's inner container of band controls (absent framework).
using System.Collections;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native {
    public class BandControlsContainer {
        public IList OwnerControls { get; }
        public Band Owner { get; }
    }
}
