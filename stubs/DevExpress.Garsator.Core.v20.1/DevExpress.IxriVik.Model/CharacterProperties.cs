// Stand-in for the rich-text engine's character properties (absent framework).
namespace DevExpress.IxriVik.Model {
    public class CharacterProperties {
        public int DoubleFontSize { get; set; }
    }
}
