// Stand-in for the spell checker's Hunspell dictionary (absent framework).
using System.IO;
namespace DevExpress.XtraSpellChecker {
    public class HunspellDictionary : DictionaryBase {
        public void LoadFromStream(Stream dictionaryStream, Stream grammarStream) {
        }
    }
}
