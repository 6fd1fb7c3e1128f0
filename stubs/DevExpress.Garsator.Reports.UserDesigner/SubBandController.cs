// Stand-in for the report designer's sub-band item controller (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class SubBandController : XRDiagramItemControllerBase {
        public SubBandController(SubBandDiagramItem item) : base(item) { }
        protected virtual bool NeedToCreateHeaderAdorner() { return default; }
        protected internal virtual bool NeedToCreateBandBorderAdorner() { return default; }
        protected virtual Band GetActualBand() { return default; }
        protected virtual bool NeedToCreateRulerAdorner() { return default; }
    }
}
