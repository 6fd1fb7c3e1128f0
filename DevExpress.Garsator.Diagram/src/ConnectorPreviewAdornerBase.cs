/*
 * Exposes a diagram connector's appearance as dependency properties that a preview adorner's
 * control template can bind to. Update takes the geometry from the connector's controller and
 * copies its text, font, fill and stroke settings. It scales the text position and font size by
 * the current zoom. Most properties have private setters, so only Update or UpdateShape can write
 * them. The two concrete adorners add only their own default style keys, and the move-point one
 * also takes bare shape updates through its interface.
 */
#region Using Directives
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
#endregion

namespace DevExpress.Garsator.Diagram {
    public abstract class ConnectorPreviewAdornerBase : Control {
        public static readonly DependencyProperty ShapeProperty;

        static readonly DependencyPropertyKey ShapePropertyKey;

        public static readonly DependencyProperty ContentPositionProperty;

        static readonly DependencyPropertyKey ContentPositionPropertyKey;

        public static readonly DependencyProperty ContentProperty;

        static readonly DependencyPropertyKey ContentPropertyKey;

        public static readonly DependencyProperty ContentBackgroundProperty;

        static readonly DependencyPropertyKey ContentBackgroundPropertyKey;

        public static readonly DependencyProperty TextDecorationsProperty;

        static readonly DependencyPropertyKey TextDecorationsPropertyKey;

        public static readonly DependencyProperty StrokeDashArrayProperty;

        static readonly DependencyPropertyKey StrokeDashArrayPropertyKey;

        public static readonly DependencyProperty StrokeProperty;

        public static readonly DependencyProperty StrokeThicknessProperty;

        static ConnectorPreviewAdornerBase() {
            // Each RegisterReadOnly call returns two things: the private key that the setters need
            // to write the value, and the public property that GetValue and bindings read.
            var dependencyPropertyRegistrator = Mvvm.UI.Native.DependencyPropertyRegistrator<ConnectorPreviewAdornerBase>.New();
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.Shape, out ShapePropertyKey, out ShapeProperty, (ShapeGeometry)null);
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.ContentPosition, out ContentPositionPropertyKey, out ContentPositionProperty, new Point());
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.Content, out ContentPropertyKey, out ContentProperty, (string)null);
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.ContentBackground, out ContentBackgroundPropertyKey, out ContentBackgroundProperty, (Brush)null);
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.TextDecorations, out TextDecorationsPropertyKey, out TextDecorationsProperty, (TextDecorationCollection)null);
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.StrokeDashArray, out StrokeDashArrayPropertyKey, out StrokeDashArrayProperty, (DoubleCollection)null);
            // Stroke and StrokeThickness are registered as ordinary writable properties, so
            // callers and templates can set them directly as well as through Update.
            dependencyPropertyRegistrator.Register(x => x.Stroke, out StrokeProperty, (Brush)null);
            // The default thickness of 1.0 applies until Update copies the connector's own value.
            dependencyPropertyRegistrator.Register(x => x.StrokeThickness, out StrokeThicknessProperty, 1.0);
        }
        /// <summary>
        /// Lets subclasses replace only the geometry without touching the text and stroke values
        /// that Update copies.
        /// </summary>
        protected void UpdateShape(ShapeGeometry shape) {
            Shape = shape;
        }
        protected internal void Update(DiagramConnector connector) {
            UpdateShape(connector.Controller().GetShape());
            // If the connector belongs to a diagram, the zoom comes from the root diagram;
            // otherwise it is the adorner layer's zoom value attached to this control.
            var shapeScale = connector.IsInDiagram() ? connector.GetRootDiagram().ZoomFactor : AdornerLayer.GetZoom(this);
            // The text position goes through MathHelper.ScalePoint with the same zoom factor used
            // for the font size.
            ContentPosition = MathHelper.ScalePoint(connector.TextPosition, shapeScale);
            Content = connector.Content;
            ContentBackground = connector.ContentBackground;
            // The font size is multiplied by the zoom, so a 12 point connector font at zoom 1.5
            // becomes 18. The stroke thickness below is copied unscaled.
            FontSize = connector.FontSize * shapeScale;
            FontFamily = connector.FontFamily;
            TextDecorations = connector.TextDecorations;
            StrokeThickness = connector.StrokeThickness;
            StrokeDashArray = connector.StrokeDashArray;
            Foreground = connector.Foreground;
            Stroke = connector.Stroke;
        }

        public ShapeGeometry Shape {
            get { return (ShapeGeometry)GetValue(ShapeProperty); }
            private set { SetValue(ShapePropertyKey, value); }
        }
        public Point ContentPosition {
            get { return (Point)GetValue(ContentPositionProperty); }
            private set { SetValue(ContentPositionPropertyKey, value); }
        }
        public string Content {
            get { return (string)GetValue(ContentProperty); }
            private set { SetValue(ContentPropertyKey, value); }
        }
        public Brush ContentBackground {
            get { return (Brush)GetValue(ContentBackgroundProperty); }
            private set { SetValue(ContentBackgroundPropertyKey, value); }
        }
        public TextDecorationCollection TextDecorations {
            get { return (TextDecorationCollection)GetValue(TextDecorationsProperty); }
            private set { SetValue(TextDecorationsPropertyKey, value); }
        }
        public DoubleCollection StrokeDashArray {
            get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
            private set { SetValue(StrokeDashArrayPropertyKey, value); }
        }
        public Brush Stroke {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }
        public double StrokeThickness {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
    }

    /// <summary>
    /// Adds nothing beyond registering its own default style key, so it gets a separate template.
    /// </summary>
    public class ConnectorDragPreviewAdorner : ConnectorPreviewAdornerBase {
        static ConnectorDragPreviewAdorner() {
            Mvvm.UI.Native.DependencyPropertyRegistrator<ConnectorDragPreviewAdorner>.New()
                .OverrideDefaultStyleKey();
        }
    }

    public class ConnectorMovePointPreviewAdorner : ConnectorPreviewAdornerBase, IConnectorMovePointAdorner {
        static ConnectorMovePointPreviewAdorner() {
            Mvvm.UI.Native.DependencyPropertyRegistrator<ConnectorMovePointPreviewAdorner>.New()
                .OverrideDefaultStyleKey();
        }
        /// <summary>
        /// Changes only the shape and leaves the content and stroke values from the last Update in
        /// place.
        /// </summary>
        void IConnectorMovePointAdorner.Update(ShapeGeometry shape) {
            UpdateShape(shape);
        }
    }
}
