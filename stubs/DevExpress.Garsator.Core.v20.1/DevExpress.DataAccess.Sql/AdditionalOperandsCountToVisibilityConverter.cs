// Stand-in for the control suite's additional operands count to visibility converter (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class AdditionalOperandsCountToVisibilityConverter {
    }
}
