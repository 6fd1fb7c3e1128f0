// Stand-in for the control suite's 2D drawing transform (absent framework).
namespace DevExpress.Office.Drawing {
    public class Transform2D {
        public bool FlipH { get; set; }
        public bool FlipV { get; set; }
        public float GetRotationAngleInDegrees() { return default; }
    }
}
