// Stand-in for the report designer's alternate field-list drop tool (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Reports.UserDesigner.FieldList;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class AlternateFieldListNodeXRTool {
        public AlternateFieldListNodeXRTool(IEnumerable<FieldListNodeBase> nodes) {
        }
    }
}
