// Stand-in for the spell checker's underline style (absent framework).
namespace DevExpress.Garsator.SpellChecker {
    public enum UnderlineStyle { WavyLine, Line }
}
