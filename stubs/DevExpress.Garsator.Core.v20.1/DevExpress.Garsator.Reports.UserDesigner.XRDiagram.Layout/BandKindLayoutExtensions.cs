// Stand-in for the report designer's band-kind layout checks (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout {
    public static class BandKindLayoutExtensions {
        public static bool IsVerticalBand(this BandKind bandKind) { return default; }
    }
}
