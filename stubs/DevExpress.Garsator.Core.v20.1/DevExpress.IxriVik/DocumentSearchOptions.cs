// Stand-in for the rich-text engine's DocumentSearchOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class DocumentSearchOptions : BaseOptions {
        public int RegExResultMaxGuaranteedLength { get; set; }
    }
}
