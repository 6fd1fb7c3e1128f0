/*
 * Creates TimelineCellsContainerPanel children. The base selectors read Cells after casting the
 * item to TimelineCellContainerViewModelBase, so any derived view model works, and items of other
 * types throw.
 */
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class TimelineCellsContainersPanel : CellItemsContainerPanel<TimelineCellsContainerPanel>
    {
        public TimelineCellsContainersPanel() : base(x => ((TimelineCellContainerViewModelBase)x).Cells, x => ((TimelineCellContainerViewModelBase)x).Cells) {
        }
        protected override TimelineCellsContainerPanel CreateChildCore() {
            var element = new TimelineCellsContainerPanel();
            return element;
        }
    }
}
