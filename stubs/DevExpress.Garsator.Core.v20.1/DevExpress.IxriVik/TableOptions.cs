// Stand-in for the rich-text engine's TableOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class TableOptions : BaseOptions {
        public RichEditTableGridLinesVisibility GridLines { get; set; }
    }
}
