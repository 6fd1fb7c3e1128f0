// Stand-in for the diagram core's localized string ids (absent framework).
namespace DevExpress.Diagram.Core.Localization {
    public enum DiagramControlStringId {
        PageSizeModeNoneName,
        PageSizeModeNoneDescription,
        PageSizeModeAutoSizeName,
        PageSizeModeAutoSizeDescription,
        PageSizeModeFillName,
        PageSizeModeFillDescription,
        CornerRadius,
        BorderThickness,
        PrintPreview_WindowTitle
    }
}
