/*
 * Declares the contract for a scrolling panel that lays out item containers. It combines the base
 * container-panel, item-scroll and scroll contracts with settings for container orientation, cell
 * count, minimum cell size, auto-sizing, position in cells and scroll offset.
 */
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
    public interface ISingleItemContainersPanel : IItemsContainersPanelBase, IItemsScrollPanel, IScrollPanel {
        Orientation ItemContainerOrientation { get; set; }
        double ItemContainerCellsCount { get; set; }
        double ItemContainerCellMinSize { get; set; }
        bool ItemContainerCellsAutoSize { get; set; }
        double ItemContainerPositionInCells { get; set; }
        double ItemContainerScrollOffset { get; set; }
    }
}
