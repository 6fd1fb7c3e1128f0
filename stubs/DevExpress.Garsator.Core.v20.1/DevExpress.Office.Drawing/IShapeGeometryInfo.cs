// Stand-in for the control suite's shape geometry contract (absent framework).
namespace DevExpress.Office.Drawing {
    public interface IShapeGeometryInfo {
        void Draw(System.Windows.Media.DrawingContext context, System.Windows.Media.Pen pen, System.Windows.Media.Brush brush);
    }
}
