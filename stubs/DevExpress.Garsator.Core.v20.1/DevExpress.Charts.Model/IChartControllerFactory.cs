// Stand-in for the control suite's chart controller factory contract (absent framework).
namespace DevExpress.Charts.Model {
    public interface IChartControllerFactory {
        object CreateRenderContext(ModelRect bounds, object container);
    }
}
