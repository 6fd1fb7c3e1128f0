// Stand-in for the rich-text engine's merged character properties (absent framework).
namespace DevExpress.IxriVik.Model {
    public class MergedCharacterProperties {
        public CharacterFormattingInfo Info { get; set; }
        public CharacterFormattingOptions Options { get; set; }
    }
}
