/*
 * Subclass of ScaleItemsControl that adds no members or behavior.
 */
namespace DevExpress.Garsator.Diagram {
    public class ConnectorPointItemsControl : ScaleItemsControl {
    }
}
