// Stand-in for the rich-text engine's DocumentCapabilitiesOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class DocumentCapabilitiesOptions : BaseOptions {
        public DocumentCapability Bookmarks { get; set; }
        public DocumentCapability CharacterFormatting { get; set; }
        public DocumentCapability CharacterStyle { get; set; }
        public DocumentCapability Comments { get; set; }
        public DocumentCapability EndNotes { get; set; }
        public DocumentCapability Fields { get; set; }
        public DocumentCapability FloatingObjects { get; set; }
        public DocumentCapability FootNotes { get; set; }
        public DocumentCapability HeadersFooters { get; set; }
        public DocumentCapability Hyperlinks { get; set; }
        public DocumentCapability InlinePictures { get; set; }
        public DocumentCapability InlineShapes { get; set; }
        public NumberingOptions Numbering { get; set; }
        public DocumentCapability ParagraphBorders { get; set; }
        public DocumentCapability ParagraphFormatting { get; set; }
        public DocumentCapability ParagraphFrames { get; set; }
        public DocumentCapability ParagraphStyle { get; set; }
        public DocumentCapability ParagraphTabs { get; set; }
        public DocumentCapability Paragraphs { get; set; }
        public DocumentCapability Sections { get; set; }
        public DocumentCapability TabSymbol { get; set; }
        public DocumentCapability TableStyle { get; set; }
        public DocumentCapability Tables { get; set; }
        public DocumentCapability TrackChanges { get; set; }
        public DocumentCapability Undo { get; set; }
    }
}
