// Stand-in for the rich-text engine's RichEditTableGridLinesVisibility setting (absent framework).
namespace DevExpress.IxriVik {
    public enum RichEditTableGridLinesVisibility {
        Auto
    }
}
