/*
 * Hosts month-view appointment containers, each a MonthAppointmentsContainerPanel built on the
 * items source manager the base passes in. The base starts from the appointments initializer. For
 * this type ItemContainerColumnsCount defaults to 1.0, and the panel supplies its own
 * ScrollPanelAggregatorManager, created with true.
 */
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class MonthAppointmentsContainersPanel : AppointmentsContainersPanelBase<MonthAppointmentsContainerPanel, MonthAppointmentControl>
    {
        static MonthAppointmentsContainersPanel()
        {
            DependencyPropertyRegistrator<MonthAppointmentsContainersPanel>.New().OverrideMetadata(ItemContainerColumnsCountProperty, 1.0);
        }
        public MonthAppointmentsContainersPanel() : base(GetAppointmentsInitializer()){ }
        protected override MonthAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
            return new MonthAppointmentsContainerPanel(itemsSourceManager);
        }
        protected override ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() {
            return new ScrollPanelAggregatorManager(true);
        }
    }
}
