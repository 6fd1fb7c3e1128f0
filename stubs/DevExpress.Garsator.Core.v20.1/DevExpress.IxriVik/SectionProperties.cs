// Stand-in for the rich-text engine's section properties (absent framework).
namespace DevExpress.IxriVik {
    public class SectionProperties {
        public int TopMargin { get; set; }
    }
}
