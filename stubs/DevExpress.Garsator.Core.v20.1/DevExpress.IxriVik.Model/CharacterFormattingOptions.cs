// Stand-in for the rich-text engine's character formatting options (absent framework).
namespace DevExpress.IxriVik.Model {
    public class CharacterFormattingOptions {
        public bool UseFontBold { get; set; }
        public bool UseFontItalic { get; set; }
        public bool UseFontUnderlineType { get; set; }
        public bool UseFontName { get; set; }
        public bool UseDoubleFontSize { get; set; }
        public bool UseForeColorIndex { get; set; }
    }
}
