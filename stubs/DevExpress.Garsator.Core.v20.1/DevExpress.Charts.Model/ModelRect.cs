// Stand-in for the control suite's chart model rectangle (absent framework).
namespace DevExpress.Charts.Model {
    public struct ModelRect {
        public ModelRect(double x, double y, double width, double height) {
        }
    }
}
