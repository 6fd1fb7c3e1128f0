// Stand-in for the control suite's join type enumeration (absent framework).
namespace DevExpress.Xpo.DB {
    public enum JoinType {
        Inner,
    }
}
