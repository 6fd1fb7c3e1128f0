// Stand-in for the spell checker's rich-text position (absent framework).
using System.Windows.Documents;
namespace DevExpress.Garsator.SpellChecker.Native {
    public class RichTextPosition {
        public RichTextPosition(TextPointer pointer, int position) {
        }
        public TextPointer Pointer { get; set; }
        public int Position { get; set; }
    }
}
