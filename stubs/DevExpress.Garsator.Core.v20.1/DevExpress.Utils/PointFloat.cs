// Stand-in for the control suite's point float (absent framework).
namespace DevExpress.Utils {
    public class PointFloat {
        public PointFloat() { }
        public PointFloat(object arg0, object arg1) { }
        public float X { get; set; }
        public float Y { get; set; }
        public void Offset(object arg0, object arg1) { }
    }
}
