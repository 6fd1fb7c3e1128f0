/*
 * Creates MonthCellsContainerPanel children. Both base selectors return the item's Cells, so the
 * item must be a MonthCellContainerViewModel, otherwise the cast throws.
 */
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class MonthCellsContainersPanel : CellItemsContainerPanel<MonthCellsContainerPanel>
    {
        public MonthCellsContainersPanel() : base(x => ((MonthCellContainerViewModel)x).Cells, x => ((MonthCellContainerViewModel)x).Cells) { }
        protected override MonthCellsContainerPanel CreateChildCore() {
            MonthCellsContainerPanel element = new MonthCellsContainerPanel();
            return element;
        }
    }
}
