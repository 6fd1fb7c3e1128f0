// Stand-in for the rich-text engine's comment options (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class CommentOptions : BaseOptions {
    }
}
