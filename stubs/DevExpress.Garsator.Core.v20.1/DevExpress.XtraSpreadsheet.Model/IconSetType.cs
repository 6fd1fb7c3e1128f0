// Stand-in for the control suite's icon set type (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum IconSetType {
        Arrows3,
        Arrows4,
        Arrows5,
        ArrowsGray3,
        ArrowsGray4,
        ArrowsGray5,
        Boxes5,
        Flags3,
        None,
        Quarters5,
        Rating4,
        Rating5,
        RedToBlack4,
        Signs3,
        Stars3,
        Symbols23,
        Symbols3,
        TrafficLights13,
        TrafficLights23,
        TrafficLights4,
        Triangles3
    }
}
