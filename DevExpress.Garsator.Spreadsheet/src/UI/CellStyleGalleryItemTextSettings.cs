/*
 * Plain property bag, extending TextSettingsBase, for a gallery caption's foreground brush,
 * trimming, decorations and horizontal alignment; it raises no change notifications.
 */
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings.Native.TextSettings;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class CellStyleGalleryItemTextSettings : TextSettingsBase {
		public Brush Foreground { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public TextDecorationCollection TextDecorations { get; set; }
		public HorizontalAlignment HorizontalAlignment { get; set; }
	}
}
