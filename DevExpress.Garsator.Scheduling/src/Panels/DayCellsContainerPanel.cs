/*
 * Cell container for the day view. Each child it creates is a new DayCellControl.
 */
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class DayCellsContainerPanel : CellsContainerPanelBase<DayCellControl>
    {
        protected override DayCellControl CreateChildCore()
        {
            DayCellControl view = new DayCellControl();
            return view;
        }
    }
}
