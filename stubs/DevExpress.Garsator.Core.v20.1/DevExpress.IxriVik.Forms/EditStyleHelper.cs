// Stand-in for the rich-text engine's style editing helper (absent framework).
namespace DevExpress.IxriVik.Forms {
    public static class EditStyleHelper {
        public static bool IsFontSizeValid(object value, out string errorMessage, out int doubleFontSize) {
            errorMessage = default;
            doubleFontSize = default;
            return default;
        }
    }
}
