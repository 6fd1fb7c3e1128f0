// Stand-in for the rich-text engine's text run (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TextRunBase {
        public CharacterProperties CharacterProperties { get; set; }
    }
}
