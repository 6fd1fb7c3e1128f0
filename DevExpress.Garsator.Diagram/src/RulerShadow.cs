/*
 * Draws a ruler's shadow as three one-unit dashed lines across the control: at offset zero, at the
 * rounded side length, and at half of it. OnRender builds the pen lazily and caches it. Changing
 * Stroke or StrokeDashArray clears the cached pen and requests a redraw, so the next render
 * rebuilds it from current values. The constructor fixes the orientation, which chooses the axis
 * the lines are spaced along.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Diagram.Native;

#endregion

namespace DevExpress.Garsator.Diagram {
    public class RulerShadow : Mvvm.UI.Native.Control<RulerShadow> {
        public static readonly DependencyProperty OrientationProperty;

        static readonly DependencyPropertyKey OrientationPropertyKey;

        public static readonly DependencyProperty StrokeProperty;
        public static readonly DependencyProperty StrokeDashArrayProperty;

        static RulerShadow() {
            var dependencyPropertyRegistrator = Mvvm.UI.Native.DependencyPropertyRegistrator<RulerShadow>.New();
            dependencyPropertyRegistrator.RegisterReadOnly(x => x.Orientation, out OrientationPropertyKey, out OrientationProperty, Orientation.Horizontal);
            dependencyPropertyRegistrator.Register(x => x.Stroke, out StrokeProperty, (Brush) null, x => x.InvalidatePen());
            dependencyPropertyRegistrator.Register(x => x.StrokeDashArray, out StrokeDashArrayProperty, (DoubleCollection) null, x => x.InvalidatePen());
        }

        /// <summary>
        /// Cached pen; null means the next render rebuilds it from Stroke and StrokeDashArray.
        /// </summary>
        Pen pen;

        public RulerShadow(Orientation orientation) {
            // Orientation is a read-only property with a private setter, and this constructor is
            // the only place that sets it.
            Orientation = orientation;
        }

        void InvalidatePen() {
            pen = null;
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            if (pen == null) {
                pen = new Pen(Stroke, 1.0);
                // The pen thickness is fixed at 1. The 0.5 offset shifts the dash pattern by half
                // a pen width.
                pen.DashStyle = new DashStyle(StrokeDashArray, 0.5);
            }
            var orientation = Orientation.ToCoreOrientation();
            var rotatedOrientation = orientation.Rotate();
            // The line length is measured along the rotated axis, while the spacing between lines
            // uses the control's own orientation axis.
            var length = rotatedOrientation.GetSize(Native.FrameworkElementExtensions.GetSize(this));
            var sideLength = orientation.GetSize(Native.FrameworkElementExtensions.GetSize(this));
            // Offsets are rounded to whole units. A side length of 21.4 gives lines at 0, 21 and
            // 11, since 10.7 rounds to 11. Math.Round rounds halves to even, so a half of 10.5
            // gives 10.
            new[] { 0.0, Math.Round(sideLength), Math.Round(sideLength / 2) }.ForEach((x => {
                drawingContext.DrawCorrectedLine(pen, new AxisLine(orientation.MakePoint(x, 0), length, rotatedOrientation));
            }));
        }

        public Orientation Orientation {
            get { return (Orientation)GetValue(OrientationProperty); }
            private set { SetValue(OrientationPropertyKey, value); }
        }
        public Brush Stroke {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }
        public DoubleCollection StrokeDashArray {
            get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
            set { SetValue(StrokeDashArrayProperty, value); }
        }
    }
}
