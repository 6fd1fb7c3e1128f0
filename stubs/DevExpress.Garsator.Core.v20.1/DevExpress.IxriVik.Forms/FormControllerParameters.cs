// Stand-in for the rich-text engine's form controller parameters (absent framework).
namespace DevExpress.IxriVik.Forms {
    public class FormControllerParameters {
    }
}
