/*
 * Holds three public string constants, each equal to its own name's text.
 */
namespace DevExpress.Garsator.RichEdit {
    public static class RichEditCategories {
        public const string Options = "Options";
        public const string Layout = "Layout";
        public const string Hyphenation = "Hyphenation";
    }
}
