// Stand-in for the diagram core's actual padding info contract (absent framework).
namespace DevExpress.Diagram.Core.InteractiveLayout {
    public interface IActualPaddingInfo {
    }
}
