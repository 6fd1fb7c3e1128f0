/*
 * Base control for accordion item presenters. It holds header and glyph settings as dependency
 * properties for its template, rotates the PART_RotateContainer part, and gives derived classes
 * hooks into header coercion and header change. A new Header value passes first through the
 * virtual CoerceHeader, and then the virtual OnHeaderChanged runs. GetHeaderContainer caches
 * PART_Header in headerContainer for subclasses. The Accordion and View properties reach the
 * owning accordion through the view found for this element.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Internal;
using DevExpress.Garsator.WindowsUI;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Accordion {
	[TemplatePart(Name = PART_Header, Type = typeof(Border))]
	[TemplatePart(Name = PART_RotateContainer, Type = typeof(FrameworkElement))]
	public class ItemPresenter : Control {
		#region static
		static ItemPresenter() {
			// GlyphStretch reuses GlyphPresenter's property through AddOwner, so both types share
			// one identifier, with Uniform as the default.
			GlyphStretchProperty = GlyphPresenter.GlyphStretchProperty.AddOwner(typeof(ItemPresenter), new FrameworkPropertyMetadata(global::System.Windows.Media.Stretch.Uniform));
			// Header is registered with change and coerce callbacks that forward to the virtual
			// OnHeaderChanged and CoerceHeader. Both IsRotatedView and RotateAngle rerun
			// UpdateTransform.
			DependencyPropertyRegistrator<ItemPresenter>.New()
				.Register(x => x.Header, out HeaderProperty, null, (d, e) => d.OnHeaderChanged(), (d, v) => d.CoerceHeader(v))
				.Register(x => x.HeaderTemplate, out HeaderTemplateProperty, null)
				.Register(x => x.HeaderTemplateSelector, out HeaderTemplateSelectorProperty, null)
				.Register(x => x.ShowHeader, out ShowHeaderProperty, true)
				.Register(x => x.Glyph, out GlyphProperty, default(ImageSource))
				.Register(x => x.GlyphTemplate, out GlyphTemplateProperty, null)
				.Register(x => x.GlyphTemplateSelector, out GlyphTemplateSelectorProperty, null)
				.Register(x => x.GlyphSize, out GlyphSizeProperty, null)
				.Register(x => x.GlyphPosition, out GlyphPositionProperty, GlyphPosition.None)
				.Register(x => x.IsRotatedView, out IsRotatedViewProperty, false, (d, e) => d.UpdateTransform())
				.Register(x => x.RotateAngle, out RotateAngleProperty, 0.0, (d, e) => d.UpdateTransform())
				.Register(x => x.CoerceGlyphMarginOnTouchTheme, out CoerceGlyphMarginOnTouchThemeProperty, true)
				.Register(x => x.ShowDefaultGlyph, out ShowDefaultGlyphProperty, true)
				.OverrideDefaultStyleKey();
		}
		#region DependencyProperties
		public static readonly DependencyProperty GlyphStretchProperty;
		public Stretch GlyphStretch {
			get { return (Stretch)GetValue(GlyphStretchProperty); }
			set { SetValue(GlyphStretchProperty, value); }
		}
		#region Header
		public static readonly DependencyProperty HeaderProperty;
		#endregion
		#region HeaderTemplate
		public static readonly DependencyProperty HeaderTemplateProperty;
		#endregion
		#region HeaderTemplateSelector
		public static readonly DependencyProperty HeaderTemplateSelectorProperty;
		#endregion
		#region ShowHeader
		public static readonly DependencyProperty ShowHeaderProperty;
		#endregion
		#region Glyph
		public static readonly DependencyProperty GlyphProperty;
		#endregion
		#region GlyphTemplate
		public static readonly DependencyProperty GlyphTemplateProperty;
		#endregion
		#region GlyphTemplateSelector
		public static readonly DependencyProperty GlyphTemplateSelectorProperty;
		#endregion
		#region GlyphSize
		public static readonly DependencyProperty GlyphSizeProperty;
		#endregion
		#region GlyphPosition
		public static readonly DependencyProperty GlyphPositionProperty;
		#endregion
		#region IsRotatedView
		public static readonly DependencyProperty IsRotatedViewProperty;
		#endregion
		#region RotateAngle
		public static readonly DependencyProperty RotateAngleProperty;
		#endregion
		#region CoerceGlyphMarginOnTouchTheme
		public static readonly DependencyProperty CoerceGlyphMarginOnTouchThemeProperty;
		#endregion
		#region ShowDefaultGlyph
		public static readonly DependencyProperty ShowDefaultGlyphProperty;
		#endregion
		#endregion
		/// <summary>
		/// Applies the rotation here because the rotate part exists only after the template is
		/// applied.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			UpdateTransform();
		}
		/// <summary>
		/// When present, PART_Header must be a Border, or the cast throws. Without the part,
		/// headerContainer becomes null.
		/// </summary>
		protected void GetHeaderContainer() {
			headerContainer = (Border)GetTemplateChild(PART_Header);
		}
		/// <summary>
		/// Hooks for derived classes: the base does nothing on change and leaves the header value
		/// unchanged.
		/// </summary>
		protected virtual void OnHeaderChanged() { }
		protected virtual object CoerceHeader(object newValue) { return newValue; }
		/// <summary>
		/// Uses LayoutTransform, so layout measures the rotated size. IsRotatedView true with
		/// RotateAngle 90 gives RotateTransform(90). An angle of 0, or IsRotatedView false, sets
		/// null and removes any earlier rotation.
		/// </summary>
		private void UpdateTransform() {
			FrameworkElement rotateContainer = (FrameworkElement)GetTemplateChild(PART_RotateContainer);
			rotateContainer.Do(x => x.LayoutTransform = IsRotatedView && RotateAngle != 0 ? new RotateTransform(RotateAngle) : null);
		}
		/// <summary>
		/// Null when this element has no current AccordionView.
		/// </summary>
		protected AccordionControl Accordion {
			get {
				return View != null ? View.Accordion : null;
			}
		}
		/// <summary>
		/// Not cached: each read calls AccordionView.GetCurrentView.
		/// </summary>
		protected AccordionView View {
			get {
				return AccordionView.GetCurrentView(this);
			}
		}
		#endregion
		#region other
		public ItemPresenter() {
		}
		/// <summary>
		/// Set by GetHeaderContainer; CollapsedItemDecorator binds its header visibility to it.
		/// </summary>
		protected Border headerContainer;
		#region DepedencyProperties
		public object Header {
			get { return GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}
		public DataTemplate HeaderTemplate {
			get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
			set { SetValue(HeaderTemplateProperty, value); }
		}
		public DataTemplateSelector HeaderTemplateSelector {
			get { return (DataTemplateSelector)GetValue(HeaderTemplateSelectorProperty); }
			set { SetValue(HeaderTemplateSelectorProperty, value); }
		}
		public bool ShowHeader {
			get { return (bool)GetValue(ShowHeaderProperty); }
			set { SetValue(ShowHeaderProperty, value); }
		}
		/// <summary>
		/// Glyph values written as text in XAML are converted by SvgImageSourceConverter.
		/// </summary>
		[TypeConverter(typeof(SvgImageSourceConverter))]
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}
		public DataTemplate GlyphTemplate {
			get { return (DataTemplate)GetValue(GlyphTemplateProperty); }
			set { SetValue(GlyphTemplateProperty, value); }
		}
		public DataTemplateSelector GlyphTemplateSelector {
			get { return (DataTemplateSelector)GetValue(GlyphTemplateSelectorProperty); }
			set { SetValue(GlyphTemplateSelectorProperty, value); }
		}
		public Size? GlyphSize {
			get { return (Size?)GetValue(GlyphSizeProperty); }
			set { SetValue(GlyphSizeProperty, value); }
		}
		public GlyphPosition GlyphPosition {
			get { return (GlyphPosition)GetValue(GlyphPositionProperty); }
			set { SetValue(GlyphPositionProperty, value); }
		}
		public bool IsRotatedView {
			get { return (bool)GetValue(IsRotatedViewProperty); }
			set { SetValue(IsRotatedViewProperty, value); }
		}
		public double RotateAngle {
			get { return (double)GetValue(RotateAngleProperty); }
			set { SetValue(RotateAngleProperty, value); }
		}
		public bool CoerceGlyphMarginOnTouchTheme {
			get { return (bool)GetValue(CoerceGlyphMarginOnTouchThemeProperty); }
			set { SetValue(CoerceGlyphMarginOnTouchThemeProperty, value); }
		}
		public bool ShowDefaultGlyph {
			get { return (bool)GetValue(ShowDefaultGlyphProperty); }
			set { SetValue(ShowDefaultGlyphProperty, value); }
		}
		#endregion
		#region Template Parts
		/// <summary>
		/// These names must match the TemplatePart attributes on the class and the element names in
		/// the control template.
		/// </summary>
		const string PART_Header = "PART_Header";
		const string PART_RotateContainer = "PART_RotateContainer";
		#endregion
		#endregion
	}
}
