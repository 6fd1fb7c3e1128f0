// Stand-in for the rich-text engine's ruler view info (absent framework).
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office.Layout;
namespace DevExpress.IxriVik.Ruler {
    public class RulerViewInfoBase {
        public List<Rectangle> ActiveAreaCollection { get; set; }
        public DocumentLayoutUnitConverter ToDocumentLayoutUnitConverter { get; set; }
        public SectionProperties SectionProperties { get; set; }
        public bool IsMainPieceTable { get; set; }
    }
}
