// Stand-in for the rich-text engine's NumberingOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class NumberingOptions : BaseOptions {
        public DocumentCapability Bulleted { get; set; }
        public DocumentCapability MultiLevel { get; set; }
        public DocumentCapability Simple { get; set; }
    }
}
