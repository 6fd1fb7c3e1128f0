/*
 * Builds and hosts the all-day appointment containers. Each child is an
 * AllDayAppointmentsContainerPanel wrapped around the items source manager that the base class
 * passes in, and the base starts from the appointments initializer. For this type
 * ItemContainerColumnsCount defaults to 1.0, and the panel supplies its own
 * ScrollPanelAggregatorManager.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class AllDayAppointmentsContainersPanel : AppointmentsContainersPanelBase<AllDayAppointmentsContainerPanel, AllDayAppointmentControl>
    {
        static AllDayAppointmentsContainersPanel()
        {
            DependencyPropertyRegistrator<AllDayAppointmentsContainersPanel>.New().OverrideMetadata(ItemContainerColumnsCountProperty, 1.0);
        }
        public AllDayAppointmentsContainersPanel() : base(GetAppointmentsInitializer()) { }
        protected override AllDayAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
            AllDayAppointmentsContainerPanel element = new AllDayAppointmentsContainerPanel(itemsSourceManager);
            // Every container gets AdditionalRowsCount 0.5 before it is handed back to the base
            // class.
            element.AdditionalRowsCount = 0.5;
            return element;
        }
        protected override ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() {
            return new ScrollPanelAggregatorManager(true);
        }
    }
}
