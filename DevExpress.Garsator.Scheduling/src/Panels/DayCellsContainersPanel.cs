/*
 * Creates DayCellsContainerPanel children. The base selectors read Cells from each item, which
 * must be a DayCellContainerViewModel or the cast throws.
 */
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class DayCellsContainersPanel : CellItemsContainerPanel<DayCellsContainerPanel>
    {
        public DayCellsContainersPanel() : base(x => ((DayCellContainerViewModel)x).Cells, x => ((DayCellContainerViewModel)x).Cells) { }
        protected override DayCellsContainerPanel CreateChildCore() {
            var element = new DayCellsContainerPanel();
            return element;
        }
    }
}
