// Stand-in for the rich-text control's table style gallery inner control (absent framework).
namespace DevExpress.Garsator.RichEdit.UI {
    public class RichEditTableStyleControl : RichEditStyleControl {
        public RichEditTableStyleControl(RichEditStyleGallery gallery) {
        }
    }
}
