// Stand-in for the control suite's data-access string identifiers (absent framework).
namespace DevExpress.DataAccess.Localization {
    /// <summary>
    /// These members take the values 0 to 18 from their order here, so the numbers need not match
    /// the library's enum; match members by name.
    /// </summary>
    public enum DataAccessStringId {
        AsteriskAllColumnsCaption,
        AsteriskColumnCaption,
        CaptionNewParameterName,
        ColumnSeparator,
        ConnectingToDatabase,
        CountAllColumnName,
        DiagramDesignerNewColumnTitle,
        LblAll,
        MasterDetail_EmptyColumnErrorFormat,
        MasterDetail_EmptyConditionColumn,
        Parameter,
        ParameterNamePrefix,
        QueryBuilderAllColumns,
        QueryGroupMetaDataInfoItemCount_Column,
        QueryGroupMetaDataInfoNode,
        ResultMaskUndefinedValue,
        Unknown_TypeName,
        WaitForm_DbSchemaLoading,
        WaitForm_DesignQueryExecuting,
    }
}
