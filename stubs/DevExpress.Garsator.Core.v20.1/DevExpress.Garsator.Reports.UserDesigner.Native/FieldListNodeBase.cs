// Stand-in for the report designer's field-list node (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public abstract class FieldListNodeBase {
    }
}
