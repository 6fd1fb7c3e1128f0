// Stand-in for the rich-text control's style gallery inner control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.RichEdit.UI {
    public class RichEditStyleControl : Control {
    }
}
