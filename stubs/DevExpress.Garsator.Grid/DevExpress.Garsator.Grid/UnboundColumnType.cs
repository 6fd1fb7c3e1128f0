// Stand-in for the control suite's unbound grid column type (absent framework).
namespace DevExpress.Garsator.Grid
{
    public enum UnboundColumnType
    {
        Bound,
        Object
    }
}
