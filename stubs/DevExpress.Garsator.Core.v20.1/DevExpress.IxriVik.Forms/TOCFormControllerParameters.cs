// Stand-in for the rich-text engine's table of contents form parameters (absent framework).
namespace DevExpress.IxriVik.Forms {
    public class TOCFormControllerParameters {
    }
}
