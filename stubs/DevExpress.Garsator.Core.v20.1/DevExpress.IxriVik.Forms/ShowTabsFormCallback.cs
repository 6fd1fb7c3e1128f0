// Stand-in for the rich-text engine's tabs form callback (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Forms {
    public delegate void ShowTabsFormCallback(TabFormattingInfo tabInfo, int defaultTabWidth, object callbackData);
}
