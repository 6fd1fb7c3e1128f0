/*
 * Cell container for the month view. Every child it creates is a new MonthCellControl.
 */
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class MonthCellsContainerPanel : CellsContainerPanelBase<MonthCellControl>
    {
        protected override MonthCellControl CreateChildCore()
        {
            MonthCellControl view = new MonthCellControl();
            return view;
        }
    }
}
