// Stand-in for the control suite's binary operator type enumeration (absent framework).
namespace DevExpress.Data.Filtering {
    public enum BinaryOperatorType {
        Equal,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        NotEqual,
    }
}
