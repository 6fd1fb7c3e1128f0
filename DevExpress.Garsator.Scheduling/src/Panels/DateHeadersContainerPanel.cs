/*
 * Header container whose children are plain DateHeaderControl instances. The first-item border
 * handling comes from HeadersContainerPanelBase.
 */
using System.Windows;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class DateHeadersContainerPanel : HeadersContainerPanelBase<DateHeaderControl>
    {
        protected override DateHeaderControl CreateChildCore()
        {
            DateHeaderControl view = new DateHeaderControl();
            return view;
        }
    }
}
