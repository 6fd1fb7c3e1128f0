/*
 * Hosts month-view drag-appointment containers, and the base starts from the drag-appointments
 * initializer. CreateChildCore wraps the items source manager the base supplies in a new
 * MonthDragAppointmentsContainerPanel. For this type ItemContainerColumnsCount defaults to 1.0,
 * and its ScrollPanelAggregatorManager is created with true as its argument.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class MonthDragAppointmentsContainersPanel : AppointmentsContainersPanelBase<MonthDragAppointmentsContainerPanel, MonthAppointmentDragControl>
    {
        static MonthDragAppointmentsContainersPanel()
        {
            DependencyPropertyRegistrator<MonthDragAppointmentsContainersPanel>.New().OverrideMetadata(ItemContainerColumnsCountProperty, 1.0);
        }
        public MonthDragAppointmentsContainersPanel() : base(GetDragAppointmentsInitializer()) { }
        protected override MonthDragAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
            MonthDragAppointmentsContainerPanel container = new MonthDragAppointmentsContainerPanel(itemsSourceManager);
            return container;
        }
        protected override ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() {
            return new ScrollPanelAggregatorManager(true);
        }
    }
}
