// Stand-in for the spell checker's standard-format dictionary (absent framework).
using System.IO;
using System.Text;
namespace DevExpress.XtraSpellChecker {
    public class SpellCheckerDictionary : DictionaryBase {
        public bool CaseSensitive { get; set; }
        public Encoding Encoding { get; set; }
        public string DictionaryPath { get; set; }
        public void Load(Stream dictionaryStream, Stream alphabetStream) {
        }
    }
}
