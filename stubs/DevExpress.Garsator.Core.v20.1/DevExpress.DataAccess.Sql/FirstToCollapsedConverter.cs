// Stand-in for the control suite's first to collapsed converter (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class FirstToCollapsedConverter {
    }
}
