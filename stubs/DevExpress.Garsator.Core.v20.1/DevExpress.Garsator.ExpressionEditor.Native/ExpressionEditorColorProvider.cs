// Stand-in for the expression editor's color provider (absent framework).
namespace DevExpress.Garsator.ExpressionEditor.Native {
    public class ExpressionEditorColorProvider {
    }
}
