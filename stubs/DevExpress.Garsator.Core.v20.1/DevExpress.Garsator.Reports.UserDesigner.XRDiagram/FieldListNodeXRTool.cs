// Stand-in for the report designer's tool that drops field-list nodes on the diagram (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Reports.UserDesigner.FieldList;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class FieldListNodeXRTool {
        public FieldListNodeXRTool(IEnumerable<FieldListNodeBase> nodes) {
        }
    }
}
