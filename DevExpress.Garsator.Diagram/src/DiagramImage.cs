/*
 * A diagram item that draws an image and shows the controller's content text in a template text
 * block. Layout questions such as image bounds and transform are answered by a
 * DiagramImageController. Changes to Image, StretchMode and AllowPlaceholder are reported to that
 * controller. IDiagramImage.UpdateImage resolves the Image value into an ImageSource, records its
 * size and repaints. OnRender fills and strokes the whole render area, then draws the image
 * clipped to it with the controller's transform and bounds. The stroke pen is cached and rebuilt
 * lazily after stroke properties change, and the image transform is recomputed when the render
 * size or the flip mode changes.
 */
namespace DevExpress.Garsator.Diagram {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;
	using DevExpress.Diagram.Core;
	using DevExpress.Mvvm.Native;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Diagram.Native;
	using DevExpress.Garsator.Editors;
	using ImageLoader = DevExpress.Garsator.Editors.Internal.ImageLoader;
	[TemplatePart(Name = PART_TextBlock, Type = typeof(TextBlock))]
	[ContentProperty("Image")]
	[DevExpress.Diagram.Core.ItemContentProperty("Image")]
	public class DiagramImage : DiagramItem, IDiagramImage, IDiagramItem {
		#region Static
		/// <summary>
		/// Shared System.Drawing converter, created at the end of the static constructor.
		/// GetImageSource uses it to test and convert values that are not already an ImageSource.
		/// </summary>
		static readonly System.Drawing.ImageConverter imageConverter;
		#endregion Static
		const string PART_TextBlock = "PART_TextBlock";
		/// <summary>
		/// Sealed, so derived items can customise the controller only through
		/// CreateImageController. This keeps the item controller a DiagramImageController.
		/// </summary>
		protected sealed override DevExpress.Diagram.Core.DiagramItemController CreateItemController() {
			return CreateImageController();
		}
		protected virtual DiagramImageController CreateImageController() {
			return new DiagramImageController(this);
		}
		TextBlock textBlock = null;
		/// <summary>
		/// Do skips the assignment while textBlock is null, which is the case before the template
		/// is applied or when the template has no PART_TextBlock.
		/// </summary>
		void UpdateText() {
			textBlock.Do(x => x.Text = this.Controller().Content);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			textBlock = GetTemplateChild(PART_TextBlock) as TextBlock;
			UpdateText();
		}
		/// <summary>
		/// Background and stroke cover the full render size even when there is no image. The clip
		/// keeps a transformed or stretched image inside the item. The two Pops undo the transform
		/// and then the clip, in reverse order of the pushes.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			drawingContext.DrawRectangle(Background, StrokePen, new Rect(RenderSize));
			if(imageSource == null)
				return;
			drawingContext.PushClip(new RectangleGeometry(new Rect(RenderSize)));
			drawingContext.PushTransform(ImageTransform);
			drawingContext.DrawImage(imageSource, ImageBounds);
			drawingContext.Pop();
			drawingContext.Pop();
		}
		Pen _strokePen;
		Pen StrokePen {
			// The pen is built on first use and kept until InvalidateStrokePen clears it.
			get { return _strokePen ?? (_strokePen = CreateStrokePen()); }
		}
		Pen CreateStrokePen() {
			return new Pen(Stroke, StrokeThickness) {
				DashStyle = new DashStyle(StrokeDashArray, 0)
			};
		}
		/// <summary>
		/// Called from the Stroke, StrokeDashArray and StrokeThickness metadata overrides, so the
		/// next render builds a pen from the new values.
		/// </summary>
		void InvalidateStrokePen() {
			_strokePen = null;
			InvalidateVisual();
		}
		Rect ImageBounds { get { return this.Controller().GetImageBounds(); } }
		ImageSource imageSource;
		/// <summary>
		/// Resolution order: a null Image gives null, and an ImageSource is used as is. A value the
		/// System.Drawing converter accepts becomes a GDI image that is turned into an ImageSource.
		/// Anything else goes to the controller as a stream source. Only converted or loaded images
		/// are frozen, so an ImageSource supplied by the caller is returned unchanged.
		/// </summary>
		ImageSource GetImageSource() {
			if(Image == null)
				return null;
			ImageSource result = Image as ImageSource;
			if(result == null) {
				if(imageConverter.IsValid(Image))
					result = ((System.Drawing.Image)imageConverter.ConvertFrom(Image)).With(x => ImageHelper.CreateImageSource(x));
				else {
					string imageUri = Image as string;
					Uri uri = null;
					if(!string.IsNullOrEmpty(imageUri) && Uri.IsWellFormedUriString(imageUri, UriKind.RelativeOrAbsolute))
						uri = new Uri(imageUri, UriKind.RelativeOrAbsolute);
					// A string that is not a well-formed URI, or any non-string value, is passed
					// on as the raw Image value. If the controller returns a null stream, the
					// result stays null.
					MemoryStream stream = this.Controller().GetImageStream(uri ?? Image);
					if(stream != null)
						result = CreateImageFromStream(stream);
				}
				if(result != null && result.CanFreeze) result.Freeze();
			}
			return result;
		}
		Size GetImageSize() {
			// Size.Empty marks that no image was resolved, which is distinct from a 0 by 0 size.
			return imageSource == null ? Size.Empty : new Size(imageSource.Width, imageSource.Height);
		}
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);
			UpdateImageTransform();
		}
		void OnFlipModeChanged(ImageFlipMode oldValue) {
			UpdateImageTransform();
		}
		/// <summary>
		/// The controller's matrix is wrapped in a new transform each time. Because the read-only
		/// ImageTransform property is registered with AffectsRender, every new value schedules a
		/// repaint.
		/// </summary>
		void UpdateImageTransform() {
			ImageTransform = new MatrixTransform(this.Controller().GetImageTransform());
		}
		void IDiagramImage.InvalidateVisual() {
			UpdateText();
			InvalidateVisual();
		}
		/// <summary>
		/// The order matters: imageSource must be set before GetImageSize reads it, and
		/// SourceImageSize is published before the repaint.
		/// </summary>
		void IDiagramImage.UpdateImage() {
			imageSource = GetImageSource();
			SourceImageSize = GetImageSize();
			InvalidateVisual();
		}
		/// <summary>
		/// Returns an empty array rather than null when no image is loaded.
		/// </summary>
		byte[] IDiagramImage.GetImageAsByteArray() {
			if(imageSource == null)
				return EmptyArray<byte>.Instance;
			return ImageLoader.ImageToByteArray(imageSource);
		}
		object IDiagramImage.CreateImage(Stream stream) {
			return CreateImageFromStream(stream);
		}
		ShapeGeometry IDiagramImage.PlaceholderGeometry {
			get { return PlaceholderGeometry; }
			set { PlaceholderGeometry = value; }
		}
		private static ImageSource CreateImageFromStream(Stream stream) {
			return ImageHelper.CreateImageFromStream(stream);
		}
		#region Dependency Properties
		public static readonly DependencyProperty ImageTransformProperty;
		static readonly DependencyPropertyKey ImageTransformPropertyKey;
		public static readonly DependencyProperty FlipModeProperty;
		public static readonly DependencyProperty ImageProperty;
		public static readonly DependencyProperty StretchModeProperty;
		public static readonly DependencyProperty AllowPlaceholderProperty;
		static readonly DependencyPropertyKey PlaceholderGeometryPropertyKey;
		public static readonly DependencyProperty PlaceholderGeometryProperty;
		static readonly DependencyPropertyKey SourceImageSizePropertyKey;
		public static readonly DependencyProperty SourceImageSizeProperty;
		/// <summary>
		/// Read-only properties are registered with a private key, and only the key's
		/// DependencyProperty is made public, so outside code can read them but not set them. The
		/// Image, StretchMode and AllowPlaceholder callbacks forward to the controller, while
		/// FlipMode recomputes the transform locally.
		/// </summary>
		static DiagramImage() {
			FlipModeProperty = DependencyProperty.Register("FlipMode", typeof(ImageFlipMode), typeof(DiagramImage), new PropertyMetadata(ImageFlipMode.None,
				(d, e) => ((DiagramImage)d).OnFlipModeChanged((ImageFlipMode)e.OldValue)));
			ImageProperty = DependencyProperty.Register("Image", typeof(object), typeof(DiagramImage), new PropertyMetadata(null,
				(s, e) => ((DiagramImage)s).Controller().OnImageChanged(e.OldValue)));
			StretchModeProperty = DependencyProperty.Register("StretchMode", typeof(StretchMode), typeof(DiagramImage),
				new PropertyMetadata(StretchMode.Uniform, (s, e) => ((DiagramImage)s).Controller().OnStretchChanged((StretchMode)e.OldValue)));
			AllowPlaceholderProperty = DependencyProperty.Register("AllowPlaceholder", typeof(bool), typeof(DiagramImage), new PropertyMetadata(true,
				(s, e) => ((DiagramImage)s).Controller().OnAllowPlaceholderChanged()));
			PlaceholderGeometryPropertyKey = DependencyProperty.RegisterReadOnly("PlaceholderGeometry", typeof(ShapeGeometry), typeof(DiagramImage), new PropertyMetadata(null));
			PlaceholderGeometryProperty = PlaceholderGeometryPropertyKey.DependencyProperty;
			SourceImageSizePropertyKey = DependencyProperty.RegisterReadOnly("SourceImageSize", typeof(Size), typeof(DiagramImage), new PropertyMetadata(Size.Empty));
			SourceImageSizeProperty = SourceImageSizePropertyKey.DependencyProperty;
			// Overrides metadata so that background changes repaint and stroke changes drop the
			// cached pen. ImageTransform defaults to the identity transform.
			DependencyPropertyRegistrator<DiagramImage>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(Control.BackgroundProperty, (x) => x.OnBackgroundChanged())
				.OverrideMetadata(DiagramItem.StrokeProperty, x => x.InvalidateStrokePen())
				.OverrideMetadata(DiagramItem.StrokeDashArrayProperty, x => x.InvalidateStrokePen())
				.OverrideMetadata(DiagramItem.StrokeThicknessProperty, x => x.InvalidateStrokePen())
				.RegisterReadOnly(x => x.ImageTransform, out ImageTransformPropertyKey, out ImageTransformProperty, Transform.Identity,
					FrameworkPropertyMetadataOptions.AffectsRender)
				.FixPropertyValue(DiagramItem.CanEditProperty, false);
			imageConverter = new System.Drawing.ImageConverter();
		}
		#endregion
		public Transform ImageTransform {
			get { return (Transform)GetValue(ImageTransformProperty); }
			private set { SetValue(ImageTransformPropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramImage,FlipMode"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Appearance)]
		public ImageFlipMode FlipMode {
			get { return (ImageFlipMode)GetValue(FlipModeProperty); }
			set { SetValue(FlipModeProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramImage,Image"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Content)]
		[TypeConverter(typeof(DiagramImageTypeConverter))]
		public object Image {
			get { return GetValue(ImageProperty); }
			set { SetValue(ImageProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramImage,StretchMode"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Appearance)]
		public StretchMode StretchMode {
			get { return (StretchMode)GetValue(StretchModeProperty); }
			set { SetValue(StretchModeProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramImage,AllowPlaceholder"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Appearance)]
		public bool AllowPlaceholder {
			get { return (bool)GetValue(AllowPlaceholderProperty); }
			set { SetValue(AllowPlaceholderProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramImage,PlaceholderGeometry"), Browsable(false)]
		public ShapeGeometry PlaceholderGeometry {
			get { return (ShapeGeometry)GetValue(PlaceholderGeometryProperty); }
			private set { SetValue(PlaceholderGeometryPropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramImage,SourceImageSize"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size SourceImageSize {
			get { return (Size)GetValue(SourceImageSizeProperty); }
			private set { SetValue(SourceImageSizePropertyKey, value); }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Thickness Padding {
			get { return base.Padding; }
			set { base.Padding = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanEdit { get { return base.CanEdit; } set { base.CanEdit = value; } }
		internal override IEnumerable<string> GetHiddenProperties() {
			return base.GetHiddenProperties().Concat(new[] {
				"Padding",
				"CanEdit"
			});
		}
		#region FixPropertyValues
		static void FixPropertyValues() {
			DependencyPropertyRegistrator<DiagramImage>.New()
				.FixPropertyValue(Control.PaddingProperty, new Thickness())
				.FixPropertyValue(DiagramItem.CanEditProperty, false);
		}
		#endregion FixPropertyValues
		void OnBackgroundChanged() {
			InvalidateVisual();
		}
		public void FitToImage() {
			DiagramImageExtensions.FitToImage(this);
		}
		/// <summary>
		/// These explicit IDiagramItem members forward to the element's own IsTabStop, Tag and
		/// DataContext.
		/// </summary>
		bool IDiagramItem.IsTabStop {
			get { return base.IsTabStop; }
			set { base.IsTabStop = value; }
		}
		object IDiagramItem.Tag {
			get { return base.Tag; }
			set { base.Tag = value; }
		}
		object IDiagramItem.DataContext {
			get { return base.DataContext; }
			set { base.DataContext = value; }
		}
	}
}
