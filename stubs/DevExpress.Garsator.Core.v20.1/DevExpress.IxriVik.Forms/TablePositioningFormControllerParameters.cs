// Stand-in for the rich-text engine's table positioning form parameters (absent framework).
namespace DevExpress.IxriVik.Forms {
    public class TablePositioningFormControllerParameters : FormControllerParameters {
        public TablePositioningFormController Controller { get; set; }
    }
}
