/*
 * Non-generic items panel whose children are ContentPresenters that render each item through
 * ItemTemplate. The template is copied into a presenter only when the presenter is created. That
 * is why changing ItemTemplate calls RecreateChildren, which rebuilds every child with the new
 * template.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Scheduling.Panels
{
    public class ItemsContainerPanel : ItemsContainerPanel<FrameworkElement>
    {
        public static readonly DependencyProperty ItemTemplateProperty;
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        static ItemsContainerPanel()
        {
            DependencyPropertyRegistrator<ItemsContainerPanel>.New()
                .Register(x => x.ItemTemplate, out ItemTemplateProperty, null, (ItemsContainerPanel x, DataTemplate oldValue, DataTemplate newValue) => { x.RecreateChildren(); });
        }
        protected override FrameworkElement CreateChildCore() {
            return new ContentPresenter() { ContentTemplate = ItemTemplate };
        }
        protected override ItemDataBinder CreateItemDataBinder(FrameworkElement child, IItemData data) {
            return new ItemDataBinder(child, data, true);
        }
    }
}
