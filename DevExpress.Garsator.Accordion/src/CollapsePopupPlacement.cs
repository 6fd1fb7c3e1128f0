/*
 * Names the two sides, right or left, for the collapse popup.
 */
namespace DevExpress.Garsator.Accordion {
    public enum CollapsePopupPlacement {
        Right, Left
    }
}
