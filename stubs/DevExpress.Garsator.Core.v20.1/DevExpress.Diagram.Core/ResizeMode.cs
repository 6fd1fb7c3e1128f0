// Stand-in for the diagram core's resize mode enumeration (absent framework).
namespace DevExpress.Diagram.Core {
    public enum ResizeMode {
        Default,
        Proportional,
        None,
        Stretch,
    }
}
