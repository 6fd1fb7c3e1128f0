// Stand-in for the control suite's drawing object renderer base (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public abstract class DrawingRendererBase {
        protected DrawingRendererBase(System.Windows.Size size, float rotationAngle, float containerRotationAngle, bool groupShapeBlackAndWhitePrintMode) {
        }
        /// <summary>
        /// Bounds, RotationAngle and Brush return defaults here, and the constructor and both
        /// InitializeCore overloads store nothing, so values a subclass passes in never come back.
        /// </summary>
        protected System.Windows.Rect Bounds { get { return default; } }
        protected float RotationAngle { get { return default; } }
        protected bool GroupShapeBlackAndWhitePrintMode { get { return default; } }
        protected System.Windows.Media.Brush Brush { get { return default; } }
        protected abstract DevExpress.XtraSpreadsheet.Model.DrawingObject DrawingObject { get; }
        protected abstract DevExpress.Office.Drawing.ShapeProperties ShapeProperties { get; }
        protected abstract DevExpress.Office.Drawing.ShapeStyle ShapeStyle { get; }
        protected virtual bool IsConnectorShape { get { return default; } }
        protected internal virtual bool ApplyGroupFill { get { return default; } }
        protected void InitializeCore(DevExpress.Office.Drawing.IShapeGeometryInfo geometryInfo, System.Windows.Media.Brush brush, System.Windows.Media.Pen pen) {
        }
        protected DevExpress.Office.Drawing.ModelShapeCustomGeometry GetCalculatedGeometry(object drawing, System.Func<DevExpress.Office.Drawing.ModelShapeCustomGeometry> calculate) { return default; }
        /// <summary>
        /// CreateVisual returns null and calls no overridable member, so CreateVisualCore,
        /// CreateReflectionVisual and GetFinalBrush are never reached through it.
        /// </summary>
        public System.Windows.Media.ContainerVisual CreateVisual(bool renderEffects) { return default; }
        protected virtual System.Windows.Media.ContainerVisual CreateReflectionVisual(System.Windows.Media.ContainerVisual shadowContainer) { return default; }
        protected virtual System.Windows.Media.Brush GetFinalBrush(System.Windows.Rect bounds) { return default; }
        protected abstract System.Windows.Media.DrawingVisual CreateVisualCore(System.Windows.Rect bounds, System.Windows.Media.Brush brush, System.Windows.Media.Pen pen, DevExpress.Office.Drawing.IShapeGeometryInfo geometryInfo, bool parentIsRendered);
        protected void InitializeCore(DevExpress.Office.Drawing.IShapeGeometryInfo geometryInfo, System.Windows.Media.Brush brush, System.Windows.Media.Pen pen, System.Windows.Media.Brush reflectionBrush) {
        }
    }
}
