// Stand-in for the report designer's base diagram item of a band (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Diagram;
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class BandDiagramItemBase : XRObjectDiagramItem {
        public BandKind BandKind { get; set; }
        public IList<DiagramItem> Items { get; set; }
    }
}
