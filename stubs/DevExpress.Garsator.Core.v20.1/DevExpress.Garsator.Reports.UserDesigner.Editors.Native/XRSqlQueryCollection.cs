// Stand-in for the report designer's collection of a sql data source's queries (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Editors.Native {
    public class XRSqlQueryCollection {
    }
}
