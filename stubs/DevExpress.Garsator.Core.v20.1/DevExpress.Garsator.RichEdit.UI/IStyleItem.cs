// Stand-in for the rich-text control's style gallery item contract (absent framework).
namespace DevExpress.Garsator.RichEdit.UI {
    public interface IStyleItem {
    }
}
