// Stand-in for the rich-text engine's RichEditRangePermissionVisibility setting (absent framework).
namespace DevExpress.IxriVik {
    public enum RichEditRangePermissionVisibility {
        Auto
    }
}
