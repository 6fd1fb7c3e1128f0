/*
 * Supplies resource keys for the two expression editor window templates.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    public enum ExpressionEditorWindowTemplateKeys {
        ExpressionEditorWindowTemplate,
        ExpressionEditorControlWindowTemplate
    }
}
