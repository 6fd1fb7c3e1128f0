/*
 * Keys for brush resources: a brush set, brush providers, label and resource colors with Classic
 * variants, and resource brush schemas.
 */
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum SchedulerThemeKeys {
        BrushSet,
        BrushProvider,
        BrushProvider_Classic,
        LabelColors,
        LabelColors_Classic,
        ResourceColors,
        ResourceColors_Classic,
        ResourceBrushSchemas
    }
}
