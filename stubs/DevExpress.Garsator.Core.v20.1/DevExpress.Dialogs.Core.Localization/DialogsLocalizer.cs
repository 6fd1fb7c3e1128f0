// Stand-in for the control suite's dialogs string localizer (absent framework).
namespace DevExpress.Dialogs.Core.Localization {
    public class DialogsLocalizer {
        public static DialogsLocalizer Active { get; }
        public static string GetString(DialogsStringId id) {
            return default;
        }
        public string GetLocalizedString(DialogsStringId id) {
            return default;
        }
    }
}
