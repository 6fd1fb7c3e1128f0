// Stand-in for the rich-text engine's simple view layout options (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class SimpleViewLayoutOptions : BaseOptions {
    }
}
