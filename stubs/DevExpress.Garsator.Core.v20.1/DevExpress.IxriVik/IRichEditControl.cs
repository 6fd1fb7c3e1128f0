// Stand-in for the rich-text engine's editor control contract (absent framework).
using DevExpress.Utils.Commands;
using DevExpress.IxriVik.Commands;
using DevExpress.IxriVik.Forms;
using DevExpress.IxriVik.Internal;
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik {
    public interface IRichEditControl {
        object InnerControl { get; }
        InnerRichEditDocumentServer InnerDocumentServer { get; }
        bool AskPasswordConfirmation(string password);
        void ShowFontForm(MergedCharacterProperties properties, ShowFontFormCallback callback, object callbackData);
        void ShowParagraphForm(MergedParagraphProperties properties, ShowParagraphFormCallback callback, object callbackData, TabsClickCallback tabsCallback);
        void ShowTabsForm(TabFormattingInfo tabInfo, int defaultTabWidth, ShowTabsFormCallback callback, bool rightToLeft, bool isStyleForm);
        Command CreateCommand(RichEditCommandId commandId);
    }
}
