// Stand-in for the control suite's aggregation type enumeration (absent framework).
namespace DevExpress.DataAccess.Sql {
    public enum AggregationType {
        Count,
        None,
    }
}
