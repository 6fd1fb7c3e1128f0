/*
 * Renders a diagram shape geometry with its own stroke and fill, scaled by Zoom, and overlays a
 * templated TextBlock that shows the shape's text. A property change either marks the control for
 * re-render through AffectsRender metadata or calls Update. Update invalidates the visual and
 * copies content, background, alignment and margin onto the TextBlock. The TextBlock's margin is
 * derived from EditorBounds, the control's actual size and ContentPadding, so it is recomputed on
 * resize and on padding changes.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram.Native;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Garsator.Diagram {
	[TemplatePart(Name = PART_Text, Type = typeof(TextBlock))]
	public class ShapePresenter : Control<ShapePresenter> {
		const string PART_Text = "Text";
		/// <summary>
		/// Template part found in OnApplyTemplate; it is null until then, or if the template lacks
		/// it.
		/// </summary>
		TextBlock text;
		/// <summary>
		/// Last pen built in OnRender, handed back to DiagramThemeHelper.GetPen on the next render.
		/// </summary>
		Pen pen;
		public static readonly DependencyProperty SelectionStrokeWidthProperty;
		public static readonly DependencyProperty ShapeProperty;
		public static readonly DependencyProperty ShowContentProperty;
		public static readonly DependencyProperty ContentProperty;
		public static readonly DependencyProperty ContentPaddingProperty;
		public static readonly DependencyProperty ContentBackgroundProperty;
		public static readonly DependencyProperty EditorBoundsProperty;
		public static readonly DependencyProperty ZoomProperty;
		public static readonly DependencyProperty PenLineCapProperty;
		public static readonly DependencyProperty StrokeProperty;
		public static readonly DependencyProperty StrokeThicknessProperty;
		public static readonly DependencyProperty StrokeDashArrayProperty;

		/// <summary>
		/// Background and both content alignments get new metadata so that their changes reach the
		/// TextBlock, and content alignment defaults to Center. Stroke, StrokeThickness and
		/// StrokeDashArray reuse DiagramItem's properties via AddOwner, so both types share the
		/// same property identifiers.
		/// </summary>
		static ShapePresenter() {
			DependencyPropertyRegistrator<ShapePresenter>.New()
				.OverrideMetadata(Control.BackgroundProperty, x => x.Update())
				.OverrideMetadata(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center, x => x.Update(), FrameworkPropertyMetadataOptions.None)
				.OverrideMetadata(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center, x => x.Update(), FrameworkPropertyMetadataOptions.None)
				.Register(d => d.SelectionStrokeWidth, out SelectionStrokeWidthProperty, 7.0, (d, e) => d.OnSelectionStrokeWidthChanged(e), FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(d => d.Shape, out ShapeProperty, null, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(d => d.ShowContent, out ShowContentProperty, true, x => x.Update())
				.Register(d => d.Content, out ContentProperty, null, x => x.Update())
				.Register(d => d.ContentPadding, out ContentPaddingProperty, new Thickness(), x => x.UpdateInactiveEditorBounds())
				.Register(d => d.ContentBackground, out ContentBackgroundProperty, null, x => x.Update())
				.Register(d => d.EditorBounds, out EditorBoundsProperty, new Rect(), x => x.Update())
				.Register(x => x.Zoom, out ZoomProperty, 1.0, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.PenLineCap, out PenLineCapProperty, PenLineCap.Flat, FrameworkPropertyMetadataOptions.AffectsRender)
				.AddOwner(x => x.Stroke, out StrokeProperty, DiagramItem.StrokeProperty, null, FrameworkPropertyMetadataOptions.AffectsRender)
				.AddOwner(x => x.StrokeThickness, out StrokeThicknessProperty, DiagramItem.StrokeThicknessProperty, 1.0, FrameworkPropertyMetadataOptions.AffectsRender)
				.AddOwner(x => x.StrokeDashArray, out StrokeDashArrayProperty, DiagramItem.StrokeDashArrayProperty, null, FrameworkPropertyMetadataOptions.AffectsRender);
		}
		/// <summary>
		/// The editor margin is measured from the control's edges, so any new ActualWidth or
		/// ActualHeight requires recomputing it.
		/// </summary>
		public ShapePresenter() {
			SizeChanged += (d, e) => UpdateInactiveEditorBounds();
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			text = (TextBlock)GetTemplateChild(PART_Text);
			Update();
		}
		/// <summary>
		/// InvalidateVisual runs first and regardless of the template, so a background change
		/// redraws even before the TextBlock exists. The text is shown only when Content is
		/// non-empty and ShowContent is true.
		/// </summary>
		void Update() {
			InvalidateVisual();
			if(text != null) {
				text.Visibility = !string.IsNullOrEmpty(Content) && ShowContent ? Visibility.Visible : Visibility.Collapsed;
				text.Text = Content;
				text.Background = ContentBackground;
				text.HorizontalAlignment = HorizontalContentAlignment;
				text.VerticalAlignment = VerticalContentAlignment;
				UpdateInactiveEditorBounds();
			}
		}
		/// <summary>
		/// Also runs from SizeChanged and ContentPadding changes, which can arrive before
		/// OnApplyTemplate assigns text.
		/// </summary>
		void UpdateInactiveEditorBounds() {
			text.Do(x => x.Margin = GetEditorMargin());
		}
		/// <summary>
		/// When EditorBounds.IsNotaRect() is true, the margin is only ContentPadding. Otherwise
		/// each side is the gap between the control edge and the rect. For example, with
		/// ActualWidth 100, ActualHeight 60 and a rect at (10, 5) sized 80×40, the gap is
		/// Thickness(10, 5, 10, 15) before ContentPadding is added.
		/// </summary>
		Thickness GetEditorMargin() {
			if(EditorBounds.IsNotaRect())
				return ContentPadding;
			var rect = EditorBounds;
			return new Thickness(rect.Left, rect.Top, ActualWidth - rect.Right, ActualHeight - rect.Bottom).Add(ContentPadding);
		}
		/// <summary>
		/// Nothing is drawn while Shape is null. The scale transform pushed for Zoom is popped
		/// after drawing so that it does not apply to later drawing. The shape is filled with
		/// Background and outlined with the pen.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext) {
			Shape.Do(x => {
				drawingContext.PushTransform(new ScaleTransform(Zoom, Zoom));
				pen = DiagramThemeHelper.GetPen(pen, Stroke, StrokeThickness, StrokeDashArray, PenLineCap);
				DiagramShapeFactory.Draw(x, drawingContext, Background, pen);
				drawingContext.Pop();
			});
		}
		public double SelectionStrokeWidth {
			get { return (double)GetValue(SelectionStrokeWidthProperty); }
			set { SetValue(SelectionStrokeWidthProperty, value); }
		}
		public void OnSelectionStrokeWidthChanged(DependencyPropertyChangedEventArgs e) {
		}
		public ShapeGeometry Shape {
			get { return (ShapeGeometry)GetValue(ShapeProperty); }
			set { SetValue(ShapeProperty, value); }
		}
		public bool ShowContent {
			get { return (bool)GetValue(ShowContentProperty); }
			set { SetValue(ShowContentProperty, value); }
		}
		public string Content {
			get { return (string)GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}
		public Thickness ContentPadding {
			get { return (Thickness)GetValue(ContentPaddingProperty); }
			set { SetValue(ContentPaddingProperty, value); }
		}
		public Brush ContentBackground {
			get { return (Brush)GetValue(ContentBackgroundProperty); }
			set { SetValue(ContentBackgroundProperty, value); }
		}
		public Rect EditorBounds {
			get { return (Rect)GetValue(EditorBoundsProperty); }
			set { SetValue(EditorBoundsProperty, value); }
		}
		public double Zoom {
			get { return (double)GetValue(ZoomProperty); }
			set { SetValue(ZoomProperty, value); }
		}
		public PenLineCap PenLineCap {
			get { return (PenLineCap)GetValue(PenLineCapProperty); }
			set { SetValue(PenLineCapProperty, value); }
		}
		public Brush Stroke {
			get { return (Brush)GetValue(StrokeProperty); }
			set { SetValue(StrokeProperty, value); }
		}
		public double StrokeThickness {
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}
		public DoubleCollection StrokeDashArray {
			get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
			set { SetValue(StrokeDashArrayProperty, value); }
		}
	}
}
