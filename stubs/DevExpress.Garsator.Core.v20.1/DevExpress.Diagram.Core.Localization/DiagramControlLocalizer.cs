// Stand-in for the diagram core's localizer (absent framework).
namespace DevExpress.Diagram.Core.Localization {
    public static class DiagramControlLocalizer {
        public static DevExpress.Utils.Localization.XtraLocalizer<DiagramControlStringId> Active { get; }
        public static string GetString(DiagramControlStringId id) { return default; }
    }
}
