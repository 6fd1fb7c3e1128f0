// Stand-in for the rich-text engine's table style form parameters (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Forms {
    public class TableStyleFormControllerParameters : FormControllerParameters {
        public TableStyle SourceStyle { get; set; }
    }
}
