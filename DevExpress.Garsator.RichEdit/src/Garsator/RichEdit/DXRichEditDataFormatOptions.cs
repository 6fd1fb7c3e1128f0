/*
 * Wraps a data-format options object in WPF dependency properties. They cover three switches for
 * which formats copied content is offered in (HTML, plain text, RTF), plus how images in that HTML
 * are referenced and where they are found. Each property's coerce callback pushes the new value
 * into Source through UpdateSourceProperty and, when that returns true, keeps the value read back
 * from Source. UpdateSourceProperties and UpdateOwnProperties copy all five values between this
 * object and Source, in opposite directions.
 */
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
using System.Windows;
using System.ComponentModel;
namespace DevExpress.Garsator.RichEdit {
	/// <summary>
	/// Declares no constructor, so CreateInstanceCore below relies on the implicit parameterless
	/// one.
	/// </summary>
	public class DXRichEditDataFormatOptions : DXRichEditOptionsBase<DataFormatOptions> {
		/// <summary>
		/// Empty change callback; syncing with Source is done in the coerce callback, which WPF
		/// runs before the value is stored.
		/// </summary>
		void OnAllowHtmlChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// If UpdateSourceProperty returns true, AllowHtml takes Source.AllowHtml as read back
		/// after the write; otherwise the requested value is kept.
		/// </summary>
		object OnAllowHtmlCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.AllowHtml = value))
				return Source.AllowHtml;
			return value;
		}
		#region AllowHtml
		/// <summary>
		/// Defaults to false, so HTML is off until set, while AllowPlainText and AllowRtf below
		/// default to true.
		/// </summary>
		public static readonly DependencyProperty AllowHtmlProperty =
			DependencyProperty.Register("AllowHtml", typeof(bool), typeof(DXRichEditDataFormatOptions),
			new FrameworkPropertyMetadata(false, (d, e) => {
				((DXRichEditDataFormatOptions)d).OnAllowHtmlChanged((bool)e.OldValue, (bool)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDataFormatOptions)d).OnAllowHtmlCoerceValue((bool)v);
			}));
		[DescriptionAttribute("Gets or sets whether the copied document range is available for pasting in HTML format.")]
		public bool AllowHtml {
			get { return (bool)GetValue(DXRichEditDataFormatOptions.AllowHtmlProperty); }
			set { SetValue(DXRichEditDataFormatOptions.AllowHtmlProperty, value); }
		}
		#endregion
		void OnAllowPlainTextChanged(bool oldValue, bool newValue) {
		}
		object OnAllowPlainTextCoerceValue(bool value) {
			// Same round trip: on success the stored value is Source.AllowPlainText as read back.
			if (UpdateSourceProperty(() => Source.AllowPlainText = value))
				return Source.AllowPlainText;
			return value;
		}
		#region AllowPlainText
		public static readonly DependencyProperty AllowPlainTextProperty =
			DependencyProperty.Register("AllowPlainText", typeof(bool), typeof(DXRichEditDataFormatOptions),
			new FrameworkPropertyMetadata(true, (d, e) => {
				((DXRichEditDataFormatOptions)d).OnAllowPlainTextChanged((bool)e.OldValue, (bool)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDataFormatOptions)d).OnAllowPlainTextCoerceValue((bool)v);
			}));
		[DescriptionAttribute("Gets or sets whether to place plain text data in the Clipboard.")]
		public bool AllowPlainText {
			get { return (bool)GetValue(DXRichEditDataFormatOptions.AllowPlainTextProperty); }
			set { SetValue(DXRichEditDataFormatOptions.AllowPlainTextProperty, value); }
		}
		#endregion
		void OnAllowRtfChanged(bool oldValue, bool newValue) {
		}
		object OnAllowRtfCoerceValue(bool value) {
			// Same round trip for the RTF switch.
			if (UpdateSourceProperty(() => Source.AllowRtf = value))
				return Source.AllowRtf;
			return value;
		}
		#region AllowRtf
		public static readonly DependencyProperty AllowRtfProperty =
			DependencyProperty.Register("AllowRtf", typeof(bool), typeof(DXRichEditDataFormatOptions),
			new FrameworkPropertyMetadata(true, (d, e) => {
				((DXRichEditDataFormatOptions)d).OnAllowRtfChanged((bool)e.OldValue, (bool)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDataFormatOptions)d).OnAllowRtfCoerceValue((bool)v);
			}));
		[DescriptionAttribute("Gets or sets whether to place RTF content in the Clipboard.")]
		public bool AllowRtf {
			get { return (bool)GetValue(DXRichEditDataFormatOptions.AllowRtfProperty); }
			set { SetValue(DXRichEditDataFormatOptions.AllowRtfProperty, value); }
		}
		#endregion
		void OnHtmlImageSourceTypeChanged(HtmlImageSourceType oldValue, HtmlImageSourceType newValue) {
		}
		object OnHtmlImageSourceTypeCoerceValue(HtmlImageSourceType value) {
			// On success the stored value is the image source type as Source reports it after the
			// write.
			if (UpdateSourceProperty(() => Source.HtmlImageSourceType = value))
				return Source.HtmlImageSourceType;
			return value;
		}
		#region HtmlImageSourceType
		/// <summary>
		/// Defaults to Base64.
		/// </summary>
		public static readonly DependencyProperty HtmlImageSourceTypeProperty =
			DependencyProperty.Register("HtmlImageSourceType", typeof(HtmlImageSourceType), typeof(DXRichEditDataFormatOptions),
			new FrameworkPropertyMetadata(HtmlImageSourceType.Base64, (d, e) => {
				((DXRichEditDataFormatOptions)d).OnHtmlImageSourceTypeChanged((HtmlImageSourceType)e.OldValue, (HtmlImageSourceType)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDataFormatOptions)d).OnHtmlImageSourceTypeCoerceValue((HtmlImageSourceType)v);
			}));
		[DescriptionAttribute("Specifies how images are included in the HTML content of the Clipboard.")]
		public HtmlImageSourceType HtmlImageSourceType {
			get { return (HtmlImageSourceType)GetValue(DXRichEditDataFormatOptions.HtmlImageSourceTypeProperty); }
			set { SetValue(DXRichEditDataFormatOptions.HtmlImageSourceTypeProperty, value); }
		}
		#endregion
		void OnHtmlImagePathChanged(string oldValue, string newValue) {
		}
		object OnHtmlImagePathCoerceValue(string value) {
			// The string, including null or empty, goes to Source exactly as given; on success the
			// stored value is Source.HtmlImagePath read back.
			if (UpdateSourceProperty(() => Source.HtmlImagePath = value))
				return Source.HtmlImagePath;
			return value;
		}
		#region HtmlImagePath
		/// <summary>
		/// The default is string.Empty, not null.
		/// </summary>
		public static readonly DependencyProperty HtmlImagePathProperty =
			DependencyProperty.Register("HtmlImagePath", typeof(string), typeof(DXRichEditDataFormatOptions),
			new FrameworkPropertyMetadata(string.Empty, (d, e) => {
				((DXRichEditDataFormatOptions)d).OnHtmlImagePathChanged((string)e.OldValue, (string)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDataFormatOptions)d).OnHtmlImagePathCoerceValue((string)v);
			}));
		[DescriptionAttribute("Gets or sets a path to the image files linked as pictures in the copied-and-pasted document content.")]
		public string HtmlImagePath {
			get { return (string)GetValue(DXRichEditDataFormatOptions.HtmlImagePathProperty); }
			set { SetValue(DXRichEditDataFormatOptions.HtmlImagePathProperty, value); }
		}
		#endregion
		/// <summary>
		/// Writes all five values into Source inside a single BeginUpdate/EndUpdate bracket;
		/// EndUpdate must come after the last assignment.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.AllowHtml = AllowHtml;
			Source.AllowPlainText = AllowPlainText;
			Source.AllowRtf = AllowRtf;
			Source.HtmlImageSourceType = HtmlImageSourceType;
			Source.HtmlImagePath = HtmlImagePath;
			Source.EndUpdate();
		}
		/// <summary>
		/// Copies Source's five values into the dependency properties through SetPropertyValue, the
		/// reverse of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(AllowHtmlProperty, Source.AllowHtml);
			SetPropertyValue(AllowPlainTextProperty, Source.AllowPlainText);
			SetPropertyValue(AllowRtfProperty, Source.AllowRtf);
			SetPropertyValue(HtmlImageSourceTypeProperty, Source.HtmlImageSourceType);
			SetPropertyValue(HtmlImagePathProperty, Source.HtmlImagePath);
		}
		/// <summary>
		/// Freezable cloning uses this to get a blank instance of this concrete type before
		/// property values are copied in.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditDataFormatOptions();
		}
	}
}
