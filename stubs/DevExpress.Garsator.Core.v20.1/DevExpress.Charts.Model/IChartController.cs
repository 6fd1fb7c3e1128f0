// Stand-in for the control suite's chart controller contract (absent framework).
namespace DevExpress.Charts.Model {
    public interface IChartController {
        void RenderChart(object renderContext);
    }
}
