/*
 * Supplies resource keys for second-operand editor templates in plain, query builder and filter
 * string variants, each with one-element, two-element, several-element and some-values cases. It
 * adds one key for the custom expression node editor template.
 */
namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public enum FilterStringEditorTemplateKeys {
        OneElementsInSecondOperandTemplate,
        TwoElementsInSecondOperandTemplate,
        SeveralElementsInSecondOperandTemplate,
        SomeValuesTemplate,
        QueryBuilderOneElementsInSecondOperandTemplate,
        QueryBuilderTwoElementsInSecondOperandTemplate,
        QueryBuilderSeveralElementsInSecondOperandTemplate,
        QueryBuilderSomeValuesTemplate,
        FilterStringOneElementsInSecondOperandTemplate,
        FilterStringTwoElementsInSecondOperandTemplate,
        FilterStringSeveralElementsInSecondOperandTemplate,
        FilterStringSomeValuesTemplate,
        CustomExpressionNodeEditorDataTemplate
    }
}
