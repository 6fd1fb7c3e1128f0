// Stand-in for the control suite's bindable draft view layout options (absent framework).
using System.Windows;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditDraftViewLayoutOptions : DXRichEditOptionsBase<DraftViewLayoutOptions> {
        protected override Freezable CreateInstanceCore() {
            return default;
        }
    }
}
