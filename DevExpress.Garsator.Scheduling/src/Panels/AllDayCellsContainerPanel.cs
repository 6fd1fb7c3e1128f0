/*
 * Cell container for the all-day area. Each child cell is a new AllDayCellControl, and setting up
 * the child's properties is left entirely to the base class.
 */
using System.Windows;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class AllDayCellsContainerPanel : CellsContainerPanelBase<AllDayCellControl>
    {
        protected override AllDayCellControl CreateChildCore()
        {
            AllDayCellControl view = new AllDayCellControl();
            return view;
        }
        protected override void InitChildProperties(AllDayCellControl child)
        {
            base.InitChildProperties(child);
        }
    }
}
