// Stand-in for the control suite's docking layout group (absent framework).
namespace DevExpress.Garsator.Docking {
    public class LayoutGroup : BaseLayoutItem {
        public BaseLayoutItemCollection Items { get; set; }
        protected virtual void OnDataContextChanged(object value) {
        }
    }
}
