// Stand-in for the control suite's filter operator (absent framework).
namespace DevExpress.XtraSpreadsheet.Commands {
    public enum GenericFilterOperator {
        BeginsWith,
        Contains,
        DoesNotBeginWith,
        DoesNotContain,
        DoesNotEndWith,
        EndsWith,
        Equal,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        None,
        NotEqual
    }
}
