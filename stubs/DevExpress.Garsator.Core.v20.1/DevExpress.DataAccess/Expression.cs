// Stand-in for the control suite's data-access expression (absent framework).
namespace DevExpress.DataAccess {
    public class Expression {
    }
}
