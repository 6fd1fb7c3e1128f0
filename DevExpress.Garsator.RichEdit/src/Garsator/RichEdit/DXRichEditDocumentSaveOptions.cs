/*
 * Exposes a DocumentSaveOptions object, exposed as Source, as four WPF dependency properties:
 * default and current file name, and default and current format. Each value is assigned to Source
 * during coercion and, when UpdateSourceProperty reports true, read back, so Source has the final
 * say on the effective value. UpdateSourceProperties copies all four into Source in one update
 * batch, and UpdateOwnProperties copies them back.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
	#region DocumentSaveOptions
	public class DXRichEditDocumentSaveOptions : DXRichEditOptionsBase<DocumentSaveOptions> {
		/// <summary>
		/// Defaults to an empty string, not null.
		/// </summary>
		public static readonly DependencyProperty DefaultFileNameProperty =
			DependencyProperty.Register("DefaultFileName", typeof(string), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(string.Empty,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFileNameChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFileNameCoerceValue((string)v)));
		/// <summary>
		/// Assigns the name to Source.DefaultFileName inside UpdateSourceProperty. When that call
		/// returns true, the name read back from Source becomes the property value; otherwise the
		/// requested name is kept.
		/// </summary>
		string OnDefaultFileNameCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.DefaultFileName = value)) return Source.DefaultFileName;
			return value;
		}
		/// <summary>
		/// Empty because Source was already updated during coercion.
		/// </summary>
		void OnDefaultFileNameChanged(string oldValue, string newValue) {}
		[DescriptionAttribute("Gets or sets the default file name used when saving or loading a document which has not been previously saved. This is a dependency property.")]
		public string DefaultFileName {
			get { return (string)GetValue(DefaultFileNameProperty); }
			set { SetValue(DefaultFileNameProperty, value); }
		}
		public static readonly DependencyProperty CurrentFileNameProperty =
			DependencyProperty.Register("CurrentFileName", typeof(string), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(string.Empty,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFileNameChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFileNameCoerceValue((string)v)));
		/// <summary>
		/// Same assign-then-read-back step, applied to Source.CurrentFileName.
		/// </summary>
		string OnCurrentFileNameCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.CurrentFileName = value)) return Source.CurrentFileName;
			return value;
		}
		void OnCurrentFileNameChanged(string oldValue, string newValue) {}
		[DescriptionAttribute("Gets or sets the name of the file to which the document is saved/loaded. This is a dependency property.")]
		public string CurrentFileName {
			get { return (string)GetValue(CurrentFileNameProperty); }
			set { SetValue(CurrentFileNameProperty, value); }
		}
		/// <summary>
		/// Defaults to OpenXml. CurrentFormat below defaults to Undefined, so until a file is set
		/// the default format is OpenXml and the current format is Undefined.
		/// </summary>
		public static readonly DependencyProperty DefaultFormatProperty =
			DependencyProperty.Register("DefaultFormat", typeof(DocumentFormat), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(DocumentFormat.OpenXml,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFormatChanged((DocumentFormat)e.OldValue, (DocumentFormat)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnDefaultFormatCoerceValue((DocumentFormat)v)));
		/// <summary>
		/// Same coercion as the file-name properties: the value read back from Source.DefaultFormat
		/// wins when UpdateSourceProperty returns true.
		/// </summary>
		DocumentFormat OnDefaultFormatCoerceValue(DocumentFormat value) {
			if(UpdateSourceProperty(() => Source.DefaultFormat = value)) return Source.DefaultFormat;
			return value;
		}
		void OnDefaultFormatChanged(DocumentFormat oldValue, DocumentFormat newValue) {}
		[DescriptionAttribute("Gets or sets the default file format used for saving a newly created document. This is a dependency property.")]
		public DocumentFormat DefaultFormat {
			get { return (DocumentFormat)GetValue(DefaultFormatProperty); }
			set { SetValue(DefaultFormatProperty, value); }
		}
		public static readonly DependencyProperty CurrentFormatProperty =
			DependencyProperty.Register("CurrentFormat", typeof(DocumentFormat), typeof(DXRichEditDocumentSaveOptions), new FrameworkPropertyMetadata(DocumentFormat.Undefined,
				(d, e) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFormatChanged((DocumentFormat)e.OldValue, (DocumentFormat)e.NewValue),
				(d, v) => ((DXRichEditDocumentSaveOptions)d).OnCurrentFormatCoerceValue((DocumentFormat)v)));
		/// <summary>
		/// Same coercion, applied to Source.CurrentFormat.
		/// </summary>
		DocumentFormat OnCurrentFormatCoerceValue(DocumentFormat value) {
			if(UpdateSourceProperty(() => Source.CurrentFormat = value)) return Source.CurrentFormat;
			return value;
		}
		void OnCurrentFormatChanged(DocumentFormat oldValue, DocumentFormat newValue) {}
		[DescriptionAttribute("Gets or sets the file format into which the document is saved or loaded. This is a dependency property.")]
		public DocumentFormat CurrentFormat {
			get { return (DocumentFormat)GetValue(CurrentFormatProperty); }
			set { SetValue(CurrentFormatProperty, value); }
		}
		#region IXtraSerializable overrides
		/// <summary>
		/// All four values are assigned between BeginUpdate and EndUpdate, so Source receives them
		/// as one batch, in this order: file names first, then formats.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.DefaultFileName = DefaultFileName;
			Source.CurrentFileName = CurrentFileName;
			Source.DefaultFormat = DefaultFormat;
			Source.CurrentFormat = CurrentFormat;
			Source.EndUpdate();
		}
		/// <summary>
		/// Pulls the four values from Source into the dependency properties through
		/// SetPropertyValue, the reverse of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(DefaultFileNameProperty, Source.DefaultFileName);
			SetPropertyValue(CurrentFileNameProperty, Source.CurrentFileName);
			SetPropertyValue(DefaultFormatProperty, Source.DefaultFormat);
			SetPropertyValue(CurrentFormatProperty, Source.CurrentFormat);
		}
		#endregion
		/// <summary>
		/// Freezable needs a fresh instance for cloning, and this returns one with the metadata
		/// defaults.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocumentSaveOptions();
		}
	}
	#endregion
}
