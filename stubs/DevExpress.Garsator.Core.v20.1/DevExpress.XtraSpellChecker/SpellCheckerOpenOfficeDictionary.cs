// Stand-in for the spell checker's OpenOffice-format dictionary (absent framework).
namespace DevExpress.XtraSpellChecker {
    public class SpellCheckerOpenOfficeDictionary : SpellCheckerISpellDictionary {
    }
}
