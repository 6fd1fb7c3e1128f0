/*
 * Cell container for the timeline. Each child it creates is a new TimelineCellControl.
 */
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class TimelineCellsContainerPanel : CellsContainerPanelBase<TimelineCellControl>
    {
        protected override TimelineCellControl CreateChildCore()
        {
            return new TimelineCellControl();
        }
    }
}
