// Stand-in for the control suite's popup editor helpers (absent framework).
using DevExpress.Garsator.Editors.Settings;
namespace DevExpress.Garsator.Editors.Helpers {
    public static class PopupBaseEditHelper {
        public static bool GetIsValueChangedViaPopup(BaseEditSettings settings) {
            return default;
        }
    }
}
