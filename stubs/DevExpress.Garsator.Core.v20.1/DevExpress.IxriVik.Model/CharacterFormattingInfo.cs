// Stand-in for the rich-text engine's character formatting info (absent framework).
using DevExpress.Office.Model;
namespace DevExpress.IxriVik.Model {
    public class CharacterFormattingInfo {
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public UnderlineType FontUnderlineType { get; set; }
        public string FontName { get; set; }
        public int DoubleFontSize { get; set; }
        public int ForeColorIndex { get; set; }
    }
}
