// Stand-in for the spell checker's TextBox adapter (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.SpellChecker.Native {
    public class TextBoxAdapter : EditControlAdapterBase {
        public TextBoxAdapter(TextBox editor) : base(editor) {
        }
    }
}
