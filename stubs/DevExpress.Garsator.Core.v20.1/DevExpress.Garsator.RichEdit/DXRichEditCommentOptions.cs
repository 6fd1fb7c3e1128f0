// Stand-in for the control suite's bindable comment options (absent framework).
using System.Windows;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditCommentOptions : DXRichEditOptionsBase<CommentOptions> {
        protected override Freezable CreateInstanceCore() {
            return default;
        }
    }
}
