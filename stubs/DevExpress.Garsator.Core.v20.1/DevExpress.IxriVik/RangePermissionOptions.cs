// Stand-in for the rich-text engine's RangePermissionOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class RangePermissionOptions : BaseOptions {
        public System.Drawing.Color BracketsColor { get; set; }
        public System.Drawing.Color HighlightBracketsColor { get; set; }
        public System.Drawing.Color HighlightColor { get; set; }
        public RichEditRangePermissionVisibility Visibility { get; set; }
    }
}
