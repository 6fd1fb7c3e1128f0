/*
 * Exposes the bookmark settings of an underlying options object as WPF dependency properties, so
 * they can be set and bound from XAML. Each property's coerce callback writes the incoming value
 * into Source through UpdateSourceProperty. When that call returns true, the callback returns the
 * value read back from Source, so the dependency property ends up matching what Source holds.
 * UpdateSourceProperties pushes all six values into Source in one bracketed update, and
 * UpdateOwnProperties copies Source's values back the other way. CreateInstanceCore lets Freezable
 * cloning produce a fresh instance of this type.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Utils.Controls;
using DevExpress.Garsator.RichEdit;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditBookmarkOptions : DXRichEditOptionsBase<IxriVik.BookmarkOptions> {
		/// <summary>
		/// Does no setup of its own, so each property reports the default registered in its
		/// metadata until a setter or UpdateOwnProperties changes it.
		/// </summary>
		public DXRichEditBookmarkOptions()
			: base() {
		}
		/// <summary>
		/// The change callback has no body; all syncing with Source happens in the coerce callback
		/// below, which WPF runs before the new value is stored.
		/// </summary>
		void OnVisibilityChanged(IxriVik.RichEditBookmarkVisibility oldValue, IxriVik.RichEditBookmarkVisibility newValue) {
		}
		/// <summary>
		/// Runs on every SetValue or SetCurrentValue of Visibility. If UpdateSourceProperty returns
		/// true, the stored value is whatever Source.Visibility reads back as; if it returns false,
		/// the requested value is kept unchanged.
		/// </summary>
		object OnVisibilityCoerceValue(IxriVik.RichEditBookmarkVisibility value) {
			if (UpdateSourceProperty(() => Source.Visibility = value))
				return Source.Visibility;
			return value;
		}
		#region Visibility
		/// <summary>
		/// Auto is what the property reports before any value is set or copied from Source; the
		/// coerce callback wired here is the point where a new value reaches Source.
		/// </summary>
		public static readonly DependencyProperty VisibilityProperty =
			DependencyProperty.Register("Visibility", typeof(IxriVik.RichEditBookmarkVisibility), typeof(DXRichEditBookmarkOptions),
			new FrameworkPropertyMetadata(IxriVik.RichEditBookmarkVisibility.Auto, (d, e) => {
				((DXRichEditBookmarkOptions)d).OnVisibilityChanged((IxriVik.RichEditBookmarkVisibility)e.OldValue, (IxriVik.RichEditBookmarkVisibility)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditBookmarkOptions)d).OnVisibilityCoerceValue((IxriVik.RichEditBookmarkVisibility)v);
			}));
		[DescriptionAttribute("Gets or sets whether bookmarks are displayed in the document. This is a dependency property.")]
		public IxriVik.RichEditBookmarkVisibility Visibility {
			get { return (IxriVik.RichEditBookmarkVisibility)GetValue(DXRichEditBookmarkOptions.VisibilityProperty); }
			set { SetValue(DXRichEditBookmarkOptions.VisibilityProperty, value); }
		}
		#endregion
		void OnDisplayBookmarksInPdfNavigationPaneChanged(IxriVik.PdfBookmarkDisplayMode oldValue, IxriVik.PdfBookmarkDisplayMode newValue) {
		}
		/// <summary>
		/// Same round trip as Visibility: the PDF display mode is offered to Source, and on success
		/// the stored value is taken back from Source.DisplayBookmarksInPdfNavigationPane.
		/// </summary>
		object OnDisplayBookmarksInPdfNavigationPaneCoerceValue(IxriVik.PdfBookmarkDisplayMode value) {
			if (UpdateSourceProperty(() => Source.DisplayBookmarksInPdfNavigationPane = value))
				return Source.DisplayBookmarksInPdfNavigationPane;
			return value;
		}
		#region DisplayBookmarksInPdfNavigationPane
		/// <summary>
		/// Defaults to None until set or copied from Source.
		/// </summary>
		public static readonly DependencyProperty DisplayBookmarksInPdfNavigationPaneProperty =
			DependencyProperty.Register("DisplayBookmarksInPdfNavigationPane", typeof(IxriVik.PdfBookmarkDisplayMode), typeof(DXRichEditBookmarkOptions),
			new FrameworkPropertyMetadata(IxriVik.PdfBookmarkDisplayMode.None, (d, e) => {
				((DXRichEditBookmarkOptions)d).OnDisplayBookmarksInPdfNavigationPaneChanged((IxriVik.PdfBookmarkDisplayMode)e.OldValue, (IxriVik.PdfBookmarkDisplayMode)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditBookmarkOptions)d).OnDisplayBookmarksInPdfNavigationPaneCoerceValue((IxriVik.PdfBookmarkDisplayMode)v);
			}));
		[DescriptionAttribute("Specifies the mode for displaying bookmarks in the Bookmarks pane of a PDF viewer when a document is exported to PDF. This is a dependency property.")]
		public IxriVik.PdfBookmarkDisplayMode DisplayBookmarksInPdfNavigationPane {
			get { return (IxriVik.PdfBookmarkDisplayMode)GetValue(DXRichEditBookmarkOptions.DisplayBookmarksInPdfNavigationPaneProperty); }
			set { SetValue(DXRichEditBookmarkOptions.DisplayBookmarksInPdfNavigationPaneProperty, value); }
		}
		#endregion
		void OnDisplayUnreferencedPdfBookmarksChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// On success the stored flag is Source.DisplayUnreferencedPdfBookmarks as read back, not
		/// necessarily the argument.
		/// </summary>
		object OnDisplayUnreferencedPdfBookmarksCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.DisplayUnreferencedPdfBookmarks = value))
				return Source.DisplayUnreferencedPdfBookmarks;
			return value;
		}
		#region DisplayUnreferencedPdfBookmarks
		/// <summary>
		/// Defaults to false.
		/// </summary>
		public static readonly DependencyProperty DisplayUnreferencedPdfBookmarksProperty =
			DependencyProperty.Register("DisplayUnreferencedPdfBookmarks", typeof(bool), typeof(DXRichEditBookmarkOptions),
			new FrameworkPropertyMetadata(false, (d, e) => {
				((DXRichEditBookmarkOptions)d).OnDisplayUnreferencedPdfBookmarksChanged((bool)e.OldValue, (bool)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditBookmarkOptions)d).OnDisplayUnreferencedPdfBookmarksCoerceValue((bool)v);
			}));
		[DescriptionAttribute("Gets or sets whether to display bookmarks without references in the PDF Viewer's Bookmarks navigation pane when the document is exported to PDF.")]
		public bool DisplayUnreferencedPdfBookmarks {
			get { return (bool)GetValue(DXRichEditBookmarkOptions.DisplayUnreferencedPdfBookmarksProperty); }
			set { SetValue(DXRichEditBookmarkOptions.DisplayUnreferencedPdfBookmarksProperty, value); }
		}
		#endregion
		void OnColorChanged(Color oldValue, Color newValue) {
		}
		/// <summary>
		/// Source takes its color in another form, so the WPF Color is converted with
		/// ToDrawingColor on the way in and with ToMediaColor on the way back. On success the
		/// stored value is the converted-back Source.Color rather than the argument itself.
		/// </summary>
		object OnColorCoerceValue(Color value) {
			if (UpdateSourceProperty(() => Source.Color = value.ToDrawingColor()))
				return Source.Color.ToMediaColor();
			return value;
		}
		#region Color
		/// <summary>
		/// The default is an opaque mid-grey: alpha 255 and 127 in each of the red, green and blue
		/// channels.
		/// </summary>
		public static readonly DependencyProperty ColorProperty =
			DependencyProperty.Register("Color", typeof(Color), typeof(DXRichEditBookmarkOptions),
			new FrameworkPropertyMetadata(Color.FromArgb(255, 127, 127, 127), (d, e) => {
				((DXRichEditBookmarkOptions)d).OnColorChanged((Color)e.OldValue, (Color)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditBookmarkOptions)d).OnColorCoerceValue((Color)v);
			}));
		[DescriptionAttribute("Gets or sets the color used to indicate a bookmark in the document. This is a dependency property.")]
		public Color Color {
			get { return (Color)GetValue(DXRichEditBookmarkOptions.ColorProperty); }
			set { SetValue(DXRichEditBookmarkOptions.ColorProperty, value); }
		}
		#endregion
		void OnConflictNameResolutionChanged(IxriVik.ConflictNameAction oldValue, IxriVik.ConflictNameAction newValue) {
		}
		/// <summary>
		/// Offers the conflict action to Source and, on success, keeps whatever
		/// Source.ConflictNameResolution reports.
		/// </summary>
		object OnConflictNameResolutionCoerceValue(IxriVik.ConflictNameAction value) {
			if (UpdateSourceProperty(() => Source.ConflictNameResolution = value))
				return Source.ConflictNameResolution;
			return value;
		}
		#region ConflictNameResolution
		/// <summary>
		/// Defaults to Keep.
		/// </summary>
		public static readonly DependencyProperty ConflictNameResolutionProperty =
			DependencyProperty.Register("ConflictNameResolution", typeof(IxriVik.ConflictNameAction), typeof(DXRichEditBookmarkOptions),
			new FrameworkPropertyMetadata(IxriVik.ConflictNameAction.Keep, (d, e) => {
				((DXRichEditBookmarkOptions)d).OnConflictNameResolutionChanged((IxriVik.ConflictNameAction)e.OldValue, (IxriVik.ConflictNameAction)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditBookmarkOptions)d).OnConflictNameResolutionCoerceValue((IxriVik.ConflictNameAction)v);
			}));
		[DescriptionAttribute("Specifies an action that will be performed after inserting a document range if that range contains a bookmark with the same name as one in the current document. This is a dependency property.")]
		public IxriVik.ConflictNameAction ConflictNameResolution {
			get { return (IxriVik.ConflictNameAction)GetValue(DXRichEditBookmarkOptions.ConflictNameResolutionProperty); }
			set { SetValue(DXRichEditBookmarkOptions.ConflictNameResolutionProperty, value); }
		}
		#endregion
		void OnCaseSensitiveNamesChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Same round trip for the case-sensitivity flag; if UpdateSourceProperty returns false,
		/// the requested value stands as given.
		/// </summary>
		object OnCaseSensitiveNamesCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.CaseSensitiveNames = value))
				return Source.CaseSensitiveNames;
			return value;
		}
		#region CaseSensitiveNames
		/// <summary>
		/// Defaults to false.
		/// </summary>
		public static readonly DependencyProperty CaseSensitiveNamesProperty =
			DependencyProperty.Register("CaseSensitiveNames", typeof(bool), typeof(DXRichEditBookmarkOptions),
			new FrameworkPropertyMetadata(false, (d, e) => {
				((DXRichEditBookmarkOptions)d).OnCaseSensitiveNamesChanged((bool)e.OldValue, (bool)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditBookmarkOptions)d).OnCaseSensitiveNamesCoerceValue((bool)v);
			}));
		[DescriptionAttribute("Gets or sets whether creation of bookmarks with the same name but a different case is allowed. This is a dependency property.")]
		public bool CaseSensitiveNames {
			get { return (bool)GetValue(DXRichEditBookmarkOptions.CaseSensitiveNamesProperty); }
			set { SetValue(DXRichEditBookmarkOptions.CaseSensitiveNamesProperty, value); }
		}
		#endregion
		/// <summary>
		/// Pushes every own value into Source between BeginUpdate and EndUpdate, so the six
		/// assignments are grouped into one update on Source. EndUpdate has to stay after the last
		/// assignment. Color is converted with ToDrawingColor, as in its coerce callback.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Visibility = Visibility;
			Source.DisplayBookmarksInPdfNavigationPane = DisplayBookmarksInPdfNavigationPane;
			Source.DisplayUnreferencedPdfBookmarks = DisplayUnreferencedPdfBookmarks;
			Source.Color = Color.ToDrawingColor();
			Source.ConflictNameResolution = ConflictNameResolution;
			Source.CaseSensitiveNames = CaseSensitiveNames;
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the opposite direction to UpdateSourceProperties: each Source value is copied
		/// into its matching dependency property through SetPropertyValue. Color is turned back
		/// into a WPF Color with ToMediaColor.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(VisibilityProperty, Source.Visibility);
			SetPropertyValue(DisplayBookmarksInPdfNavigationPaneProperty, Source.DisplayBookmarksInPdfNavigationPane);
			SetPropertyValue(DisplayUnreferencedPdfBookmarksProperty, Source.DisplayUnreferencedPdfBookmarks);
			SetPropertyValue(ColorProperty, Source.Color.ToMediaColor());
			SetPropertyValue(ConflictNameResolutionProperty, Source.ConflictNameResolution);
			SetPropertyValue(CaseSensitiveNamesProperty, Source.CaseSensitiveNames);
		}
		/// <summary>
		/// Freezable cloning calls this to obtain a blank instance of the concrete type before
		/// copying property values into it, so it has to return this class and not a base type.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditBookmarkOptions();
		}
	}
}
