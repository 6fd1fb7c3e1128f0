/*
 * Lists stretch directions for a time region brush. Both has the value 3, which equals Vertical |
 * Horizontal numerically.
 */
namespace DevExpress.Garsator.Scheduling.Panels {
    public enum TimeRegionBrushStretchDirection {
        None = 0,
        Vertical = 1,
        Horizontal = 2,
        Both = 3,
    }
}
