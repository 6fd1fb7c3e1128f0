// Stand-in for the control suite's bindable simple view layout options (absent framework).
using System.Windows;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditSimpleViewLayoutOptions : DXRichEditOptionsBase<SimpleViewLayoutOptions> {
        protected override Freezable CreateInstanceCore() {
            return default;
        }
    }
}
