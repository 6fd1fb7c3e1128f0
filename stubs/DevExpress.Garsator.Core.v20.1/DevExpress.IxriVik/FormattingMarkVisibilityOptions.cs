// Stand-in for the rich-text engine's FormattingMarkVisibilityOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class FormattingMarkVisibilityOptions : BaseOptions {
        public RichEditFormattingMarkVisibility HiddenText { get; set; }
        public RichEditFormattingMarkVisibility ParagraphMark { get; set; }
        public RichEditFormattingMarkVisibility Separator { get; set; }
        public RichEditFormattingMarkVisibility Space { get; set; }
        public RichEditFormattingMarkVisibility TabCharacter { get; set; }
    }
}
