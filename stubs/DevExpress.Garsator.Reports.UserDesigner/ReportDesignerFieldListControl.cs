// Stand-in for the report designer's field-list tree (absent framework).
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Reports.UserDesigner.FieldList {
    public class ReportDesignerFieldListControl : TreeListControl {
    }
}
