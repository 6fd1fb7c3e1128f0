// Stand-in for the rich-text control's localized string ids (absent framework).
namespace DevExpress.Garsator.RichEdit {
    public enum RichEditControlStringId {
        Msg_ErrorInvalidCustomPropertyValue
    }
}
