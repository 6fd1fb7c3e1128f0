// Stand-in for the rich-text engine's DocumentSaveOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class DocumentSaveOptions : BaseOptions {
        public string CurrentFileName { get; set; }
        public DocumentFormat CurrentFormat { get; set; }
        public string DefaultFileName { get; set; }
        public DocumentFormat DefaultFormat { get; set; }
    }
}
