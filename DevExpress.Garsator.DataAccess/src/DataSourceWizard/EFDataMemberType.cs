/*
 * Lists the member kinds a data source can expose: tables, views and stored procedures.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    public enum EFDataMemberType {
        Table,
        View,
        StoredProcedure
    }
}
