// Stand-in for the rich-text engine's font form callback (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Forms {
    public delegate void ShowFontFormCallback(MergedCharacterProperties properties, object callbackData);
}
