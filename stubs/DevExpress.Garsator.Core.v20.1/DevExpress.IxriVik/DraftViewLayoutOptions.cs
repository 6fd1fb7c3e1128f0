// Stand-in for the rich-text engine's draft view layout options (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class DraftViewLayoutOptions : BaseOptions {
    }
}
