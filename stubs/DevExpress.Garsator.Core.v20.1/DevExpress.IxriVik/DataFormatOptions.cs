// Stand-in for the rich-text engine's DataFormatOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class DataFormatOptions : BaseOptions {
        public bool AllowHtml { get; set; }
        public bool AllowPlainText { get; set; }
        public bool AllowRtf { get; set; }
        public string HtmlImagePath { get; set; }
        public HtmlImageSourceType HtmlImageSourceType { get; set; }
    }
}
