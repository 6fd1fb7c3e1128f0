// Stand-in for the rich-text engine's RichEditBehaviorOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class RichEditBehaviorOptions : BaseOptions {
        public DocumentCapability Copy { get; set; }
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Cut { get; set; }
        public bool DocumentPropertiesAutoUpdate { get; set; }
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability EastAsianTextAlignment { get; set; }
        public DocumentCapability Encrypt { get; set; }
        public RichEditBaseValueSource FontSource { get; set; }
        public RichEditBaseValueSource ForeColorSource { get; set; }
        public bool KeepTextHighlightingOnClearFormatting { get; set; }
        public float MaxZoomFactor { get; set; }
        public float MinZoomFactor { get; set; }
        public DocumentCapability OfficeScrolling { get; set; }
        public DocumentCapability Open { get; set; }
        public bool OvertypeAllowed { get; set; }
        public PageBreakInsertMode PageBreakInsertMode { get; set; }
        public DocumentCapability Paste { get; set; }
        public LineBreakSubstitute PasteLineBreakSubstitution { get; set; }
        public bool PasteSingleCellAsText { get; set; }
        public DocumentCapability Printing { get; set; }
        public DocumentCapability RightToLeftTextDirection { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }
        public string TabMarker { get; set; }
        public DocumentCapability Touch { get; set; }
        public bool UseFontSubstitution { get; set; }
        public bool UseThemeFonts { get; set; }
        public DocumentCapability Zooming { get; set; }
    }
}
