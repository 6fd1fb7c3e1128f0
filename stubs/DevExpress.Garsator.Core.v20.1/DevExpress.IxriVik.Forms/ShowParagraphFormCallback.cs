// Stand-in for the rich-text engine's paragraph form callback (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Forms {
    public delegate void ShowParagraphFormCallback(MergedParagraphProperties properties, object callbackData);
}
