// Stand-in for the diagram core's custom get collapse button state event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomGetCollapseButtonStateEventArgs {
    }
}
