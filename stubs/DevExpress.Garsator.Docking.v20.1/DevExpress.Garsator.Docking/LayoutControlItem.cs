// Stand-in for the control suite's docking layout control item (absent framework).
namespace DevExpress.Garsator.Docking {
    public class LayoutControlItem : BaseLayoutItem {
    }
}
