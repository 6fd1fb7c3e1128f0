// Stand-in for the control suite's grid helpers (absent framework).
namespace DevExpress.Garsator.Grid.Native {
    public static class GridControlHelper {
        public static void SetHorizontalOffsetForce(DataViewBase view, double offset) {
        }
    }
}
