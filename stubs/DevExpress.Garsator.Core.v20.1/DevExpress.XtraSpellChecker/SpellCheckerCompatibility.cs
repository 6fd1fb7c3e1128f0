// Stand-in for the spell checker's compatibility switches (absent framework).
namespace DevExpress.XtraSpellChecker {
    public static class SpellCheckerCompatibility {
        public static bool LimitMaxWordLengthOnCheckAsYouType { get; set; }
        public static int MaxWordLength { get; set; }
    }
}
