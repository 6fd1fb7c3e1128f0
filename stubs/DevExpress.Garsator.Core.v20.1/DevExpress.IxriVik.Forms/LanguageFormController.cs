// Stand-in for the rich-text engine's language form controller (absent framework).
using System.Globalization;
namespace DevExpress.IxriVik.Forms {
    public class LanguageFormController {
        public CultureInfo Language { get; set; }
        public bool? NoProof { get; set; }
        public void ApplyChanges() {
        }
    }
}
