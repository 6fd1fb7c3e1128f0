// Stand-in for the rich-text control's localizer (absent framework).
using DevExpress.Garsator.RichEdit;
namespace DevExpress.Garsator.RichEdit.Localization {
    public class GarsatorRichEditLocalizer {
        public static string GetString(RichEditControlStringId id) {
            return default;
        }
    }
}
