// Stand-in for the rich-text engine's PrintingOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class PrintingOptions : BaseOptions {
        public bool EnableCommentBackgroundOnPrint { get; set; }
        public bool EnableCommentFillOnPrint { get; set; }
        public bool EnablePageBackgroundOnPrint { get; set; }
        public PrintPreviewFormKind PrintPreviewFormKind { get; set; }
        public bool UpdateDocVariablesBeforePrint { get; set; }
    }
}
