// Stand-in for the control suite's sparkline editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public class SparklineEdit : BaseEdit {
    }
}
