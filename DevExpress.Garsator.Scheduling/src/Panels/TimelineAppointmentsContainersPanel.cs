/*
 * Hosts timeline appointment containers, creating a TimelineAppointmentsContainerPanel around each
 * items source manager the base class provides. The base starts from the appointments initializer.
 * ItemContainerColumnsCount defaults to 1.0 for this type, and CreateScrollPanelAggregatorManager
 * returns a manager built with true.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class TimelineAppointmentsContainersPanel : AppointmentsContainersPanelBase<TimelineAppointmentsContainerPanel, TimelineAppointmentControl>
    {
        static TimelineAppointmentsContainersPanel()
        {
            DependencyPropertyRegistrator<TimelineAppointmentsContainersPanel>.New().OverrideMetadata(ItemContainerColumnsCountProperty, 1.0);
        }
        public TimelineAppointmentsContainersPanel() : base(GetAppointmentsInitializer()) { }
        protected override TimelineAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
            TimelineAppointmentsContainerPanel element = new TimelineAppointmentsContainerPanel(itemsSourceManager);
            return element;
        }
        protected override ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() {
            return new ScrollPanelAggregatorManager(true);
        }
    }
}
