/*
 * Creates AllDayCellsContainerPanel children. Both selectors passed to the base read Cells from an
 * item, so the item must be an AllDayCellContainerViewModel or the cast throws
 * InvalidCastException.
 */
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class AllDayCellsContainersPanel : CellItemsContainerPanel<AllDayCellsContainerPanel>
    {
        public AllDayCellsContainersPanel() : base(x => ((AllDayCellContainerViewModel)x).Cells, x => ((AllDayCellContainerViewModel)x).Cells) { }
        protected override AllDayCellsContainerPanel CreateChildCore() {
            var element = new AllDayCellsContainerPanel();
            return element;
        }
    }
}
