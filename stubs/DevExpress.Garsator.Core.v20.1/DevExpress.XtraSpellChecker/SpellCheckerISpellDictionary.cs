// Stand-in for the spell checker's ISpell-format dictionary (absent framework).
using System.IO;
using System.Text;
namespace DevExpress.XtraSpellChecker {
    public class SpellCheckerISpellDictionary : DictionaryBase {
        public bool CaseSensitive { get; set; }
        public Encoding Encoding { get; set; }
        public void LoadFromStream(Stream dictionaryStream, Stream grammarStream, Stream alphabetStream) {
        }
    }
}
