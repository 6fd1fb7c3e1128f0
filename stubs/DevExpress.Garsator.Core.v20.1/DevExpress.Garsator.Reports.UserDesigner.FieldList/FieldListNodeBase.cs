// Stand-in for the report designer's field-list node (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.FieldList {
    public abstract class FieldListNodeBase {
    }
}
