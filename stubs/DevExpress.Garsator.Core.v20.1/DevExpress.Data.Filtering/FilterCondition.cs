// Stand-in for the control suite's search filter condition (absent framework).
namespace DevExpress.Data.Filtering {
    public enum FilterCondition {
        Contains
    }
}
