// Stand-in for the spell checker's RichTextBox text helper (absent framework).
using System.Windows.Controls;
using System.Windows.Documents;
namespace DevExpress.XtraSpellChecker.Native {
    public class RichTextBoxHelper {
        /// <summary>
        /// The control passed in is not kept in this stub, so each method below returns null or
        /// zero instead of working on the box's text as the library's helper does.
        /// </summary>
        public RichTextBoxHelper(RichTextBox richTextBox) {
        }
        public string GetText() {
            return default;
        }
        public virtual TextPointer GetPointerFromCharacterIndex(TextPointer position, int index, LogicalDirection direction) {
            return default;
        }
        internal virtual int GetOffset(TextPointer start, TextPointer finish) {
            return default;
        }
    }
}
