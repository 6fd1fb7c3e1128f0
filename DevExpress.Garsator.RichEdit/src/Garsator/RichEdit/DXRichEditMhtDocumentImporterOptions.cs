/*
 * Exposes the MHT importer's settings as WPF dependency properties that stay in step with a
 * wrapped options object, Source. Each of the eight properties registers a coerce callback that
 * writes the new value into Source, viewed as HtmlDocumentImporterOptions, through
 * UpdateSourceProperty. When that call returns true, the callback returns what Source now holds,
 * so the stored dependency value mirrors Source. The change callbacks do nothing.
 * UpdateSourceProperties copies every value into Source as one batch, and UpdateOwnProperties
 * copies Source's values back.
 */
#pragma warning disable 1591

namespace DevExpress.Garsator.RichEdit {
	using DevExpress.Office.Design;
	using DevExpress.Utils;
	using DevExpress.IxriVik.Import;
	using System.ComponentModel;
	using System.Text;
	using System.Windows;
	/// <summary>
	/// Binds to an MhtDocumentImporterOptions instance through the generic base. Adding a property
	/// means registering it, giving it a coerce callback, and adding a line to both
	/// UpdateSourceProperties and UpdateOwnProperties so the two copies stay paired.
	/// </summary>
	public class DXRichEditMhtDocumentImporterOptions : DXRichEditOptionsBase<MhtDocumentImporterOptions> {
		public DXRichEditMhtDocumentImporterOptions() {
		}
		/// <summary>
		/// Defaults to EmptyEncoding.Instance rather than null. A default value does not pass
		/// through the coerce callback, so Source gets it only when UpdateSourceProperties runs.
		/// The EncodingConverter attribute on the property is what XAML uses to turn attribute text
		/// into an Encoding.
		/// </summary>
		public static readonly DependencyProperty EncodingProperty = 
			DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditMhtDocumentImporterOptions), 
			new FrameworkPropertyMetadata(EmptyEncoding.Instance, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnEncodingCoerceValue((Encoding)v)));
		/// <summary>
		/// Left empty, like every change callback in this class. All syncing with Source happens in
		/// the coerce step, which WPF runs before it decides whether the value changed.
		/// </summary>
		void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
		}
		/// <summary>
		/// Runs on each SetValue or SetCurrentValue of Encoding, and the lambda assigns the value
		/// to Source. When UpdateSourceProperty returns true, the result is read back from Source,
		/// so if Source stores something other than what was assigned, that stored value becomes
		/// the property's value. When it returns false, the requested value is kept unchanged.
		/// Example: setting Encoding to UTF8 with a true result leaves the property holding
		/// whatever Source.Encoding returns afterwards.
		/// </summary>
		object OnEncodingCoerceValue(Encoding value) {
			return UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)Source).Encoding = value) ? ((HtmlDocumentImporterOptions)Source).Encoding : value;
		}
		[
		DescriptionAttribute("Gets or sets the encoding used to interpret characters in the document. This is a dependency property.")
		]
		[TypeConverter(typeof(EncodingConverter))]
		public Encoding Encoding {
			get { return (Encoding)GetValue(EncodingProperty); }
			set { SetValue(EncodingProperty, value); }
		}
		/// <summary>
		/// Defaults to true. Its coerce callback follows the same write-then-read-back pattern as
		/// Encoding, so the bool stored here is Source's value whenever UpdateSourceProperty
		/// returns true.
		/// </summary>
		public static readonly DependencyProperty AutoDetectEncodingProperty = 
			DependencyProperty.Register("AutoDetectEncoding", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions), 
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnAutoDetectEncodingChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnAutoDetectEncodingCoerceValue((bool)v)));
		void OnAutoDetectEncodingChanged(bool oldValue, bool newValue) {
		}
		object OnAutoDetectEncodingCoerceValue(bool value) {
			return UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)Source).AutoDetectEncoding = value) ? ((HtmlDocumentImporterOptions)Source).AutoDetectEncoding : value;
		}
		[
		DescriptionAttribute("Gets or sets whether to enable the auto-detection of the charset of the MHT file. This is a dependency property.")
		]
		public bool AutoDetectEncoding {
			get { return (bool)GetValue(AutoDetectEncodingProperty); }
			set { SetValue(AutoDetectEncodingProperty, value); }
		}
		/// <summary>
		/// Defaults to false. Its coerce callback, like those of IgnoreMetaCharset and
		/// IgnoreFloatProperty below, differs from the Encoding one only in the member of Source it
		/// touches.
		/// </summary>
		public static readonly DependencyProperty ReplaceSpaceWithNonBreakingSpaceInsidePreProperty = 
			DependencyProperty.Register("ReplaceSpaceWithNonBreakingSpaceInsidePre", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions), 
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue((bool)v)));
		void OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged(bool oldValue, bool newValue) {
		}
		object OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue(bool value) {
			return UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)Source).ReplaceSpaceWithNonBreakingSpaceInsidePre = value) ? ((HtmlDocumentImporterOptions)Source).ReplaceSpaceWithNonBreakingSpaceInsidePre : value;
		}
		[
		DescriptionAttribute("Gets or sets whether to replace all white space characters inside the \"pre\" tag with non-breaking spaces. This is a dependency property.")
		]
		public bool ReplaceSpaceWithNonBreakingSpaceInsidePre {
			get { return (bool)GetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty); }
			set { SetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, value); }
		}
		public static readonly DependencyProperty IgnoreMetaCharsetProperty = 
			DependencyProperty.Register("IgnoreMetaCharset", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions), 
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreMetaCharsetChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreMetaCharsetCoerceValue((bool)v)));
		void OnIgnoreMetaCharsetChanged(bool oldValue, bool newValue) {
		}
		object OnIgnoreMetaCharsetCoerceValue(bool value) {
			return UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)Source).IgnoreMetaCharset = value) ? ((HtmlDocumentImporterOptions)Source).IgnoreMetaCharset : value;
		}
		[
		DescriptionAttribute("Gets or sets whether to ignore the character encoding specified in the META element. This is a dependency property.")
		]
		public bool IgnoreMetaCharset {
			get { return (bool)GetValue(IgnoreMetaCharsetProperty); }
			set { SetValue(IgnoreMetaCharsetProperty, value); }
		}
		public static readonly DependencyProperty IgnoreFloatPropertyProperty = 
			DependencyProperty.Register("IgnoreFloatProperty", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions), 
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreFloatPropertyChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnIgnoreFloatPropertyCoerceValue((bool)v)));
		void OnIgnoreFloatPropertyChanged(bool oldValue, bool newValue) {
		}
		object OnIgnoreFloatPropertyCoerceValue(bool value) {
			return UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)Source).IgnoreFloatProperty = value) ? ((HtmlDocumentImporterOptions)Source).IgnoreFloatProperty : value;
		}
		[
		DescriptionAttribute("Specifies whether to ignore the \"float\" setting of MHT elements in the imported document. This is a dependency property.")
		]
		public bool IgnoreFloatProperty {
			get { return (bool)GetValue(IgnoreFloatPropertyProperty); }
			set { SetValue(IgnoreFloatPropertyProperty, value); }
		}
		/// <summary>
		/// Defaults to true, the only bool here besides AutoDetectEncoding that starts out enabled.
		/// </summary>
		public static readonly DependencyProperty AsyncImageLoadingProperty =
			DependencyProperty.Register("AsyncImageLoading", typeof(bool), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnAsyncImageLoadingChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnAsyncImageLoadingCoerceValue((bool)v)));
		void OnAsyncImageLoadingChanged(bool oldValue, bool newValue) {
		}
		object OnAsyncImageLoadingCoerceValue(bool value) {
			return UpdateSourceProperty(() => ((HtmlDocumentImporterOptions)Source).AsyncImageLoading = value) ? ((HtmlDocumentImporterOptions)Source).AsyncImageLoading : value;
		}
		[DescriptionAttribute("Gets or sets whether images are loaded synchronously or asynchronously when importing an MHT document. This is a dependency property.")]
		public bool AsyncImageLoading {
			get { return (bool)GetValue(AsyncImageLoadingProperty); }
			set { SetValue(AsyncImageLoadingProperty, value); }
		}
		/// <summary>
		/// Defaults to -1, as does ImageScalingDpi. No range check happens here, so any int,
		/// negative ones included, reaches Source as given; only the read-back from Source can
		/// change it.
		/// </summary>
		public static readonly DependencyProperty FontScalingDpiValueProperty =
			DependencyProperty.Register("FontScalingDpiValue", typeof(int), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(-1, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnFontScalingDpiValueChanged((int)e.OldValue, (int)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnFontScalingDpiValueCoerceValue((int)v)));
		void OnFontScalingDpiValueChanged(int oldValue, int newValue) {
		}
		/// <summary>
		/// Same write-then-read-back pattern, written with a block-bodied lambda; it behaves the
		/// same as the expression form used above.
		/// </summary>
		object OnFontScalingDpiValueCoerceValue(int value) {
			return UpdateSourceProperty(() => {
				((HtmlDocumentImporterOptions)Source).FontScalingDpiValue = value;
			}) ? ((HtmlDocumentImporterOptions)Source).FontScalingDpiValue : value;
		}
		[DescriptionAttribute("Gets or sets the DPI value that will be used to scale fonts on high DPI settings. This is a dependency property.")]
		public int FontScalingDpiValue {
			get { return (int)GetValue(FontScalingDpiValueProperty); }
			set { SetValue(FontScalingDpiValueProperty, value); }
		}
		public static readonly DependencyProperty ImageScalingDpiProperty =
			DependencyProperty.Register("ImageScalingDpi", typeof(int), typeof(DXRichEditMhtDocumentImporterOptions),
			new FrameworkPropertyMetadata(-1, (d, e) => ((DXRichEditMhtDocumentImporterOptions)d).OnImageScalingDpiChanged((int)e.OldValue, (int)e.NewValue),
			(d, v) => ((DXRichEditMhtDocumentImporterOptions)d).OnImageScalingDpiCoerceValue((int)v)));
		void OnImageScalingDpiChanged(int oldValue, int newValue) {
		}
		object OnImageScalingDpiCoerceValue(int value) {
			return UpdateSourceProperty(() => {
				((HtmlDocumentImporterOptions)Source).ImageScalingDpi = value;
			}) ? ((HtmlDocumentImporterOptions)Source).ImageScalingDpi : value;
		}
		[DescriptionAttribute("Gets or sets the DPI value used to scale images on high DPI settings.")]
		public int ImageScalingDpi {
			get { return (int)GetValue(ImageScalingDpiProperty); }
			set { SetValue(ImageScalingDpiProperty, value); }
		}
		/// <summary>
		/// Pushes all eight current values into Source in one pass, including defaults that were
		/// never set and so never went through a coerce callback.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// BeginUpdate and EndUpdate bracket the assignments so Source can treat them as a
			// single batch. Any new assignment belongs between these two calls.
			Source.BeginUpdate();
			Source.Encoding = Encoding;
			Source.AutoDetectEncoding = AutoDetectEncoding;
			Source.ReplaceSpaceWithNonBreakingSpaceInsidePre = ReplaceSpaceWithNonBreakingSpaceInsidePre;
			Source.IgnoreMetaCharset = IgnoreMetaCharset;
			Source.IgnoreFloatProperty = IgnoreFloatProperty;
			Source.AsyncImageLoading = AsyncImageLoading;
			Source.FontScalingDpiValue = FontScalingDpiValue;
			Source.ImageScalingDpi = ImageScalingDpi;
			Source.EndUpdate();
		}
		/// <summary>
		/// Reads every Source value back through SetPropertyValue, the reverse of
		/// UpdateSourceProperties. The list of properties must match that method's list, or a
		/// setting will sync in one direction only.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(EncodingProperty, Source.Encoding);
			SetPropertyValue(AutoDetectEncodingProperty, Source.AutoDetectEncoding);
			SetPropertyValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, Source.ReplaceSpaceWithNonBreakingSpaceInsidePre);
			SetPropertyValue(IgnoreMetaCharsetProperty, Source.IgnoreMetaCharset);
			SetPropertyValue(IgnoreFloatPropertyProperty, Source.IgnoreFloatProperty);
			SetPropertyValue(AsyncImageLoadingProperty, Source.AsyncImageLoading);
			SetPropertyValue(FontScalingDpiValueProperty, Source.FontScalingDpiValue);
			SetPropertyValue(ImageScalingDpiProperty, Source.ImageScalingDpi);
		}
		/// <summary>
		/// Required by Freezable so that cloning starts from a fresh instance of this type. The
		/// constructor sets nothing, so the property values of a clone are copied in afterwards by
		/// Freezable's cloning, not set here.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditMhtDocumentImporterOptions();
		}
	}
}

#pragma warning restore 1591
