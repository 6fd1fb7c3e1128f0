// Stand-in for the rich-text control's style gallery (absent framework).
using System.Windows.Controls;
using DevExpress.IxriVik.Model;
namespace DevExpress.Garsator.RichEdit.UI {
    public class RichEditStyleGallery : Control {
        protected internal virtual RichEditStyleControl CreateInnerControl() {
            return default;
        }
        protected virtual IStyleItem CreateStyleItem(RichEditControl control, StyleFormattingBase style, CharacterProperties properties) {
            return default;
        }
    }
}
