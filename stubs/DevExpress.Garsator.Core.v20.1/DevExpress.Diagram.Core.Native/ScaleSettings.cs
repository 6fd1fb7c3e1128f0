// Stand-in for the diagram core's print scale settings (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public class ScaleSettings {
        public static ScaleSettings DefaultSettings { get; }
    }
}
