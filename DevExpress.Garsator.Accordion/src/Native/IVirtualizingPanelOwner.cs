/*
 * Lets an owner expose and accept the AccordionVirtualizingPanel it uses.
 */
namespace DevExpress.Garsator.Accordion.Native {
    //--------------------------------------------------------------------------
    public interface IVirtualizingPanelOwner {
        AccordionVirtualizingPanel VirtualizingPanel { get; set; }
    }
}
