// Stand-in for the control suite's toolbar (absent framework).
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Markup;
namespace DevExpress.Garsator.Bars {
    [ContentProperty("Items")]
    public class ToolBarControl : Control {
        public static readonly DependencyProperty AllowQuickCustomizationProperty = DependencyProperty.Register("AllowQuickCustomization", typeof(bool), typeof(ToolBarControl));
        public static readonly DependencyProperty AllowCustomizationMenuProperty = DependencyProperty.Register("AllowCustomizationMenu", typeof(bool), typeof(ToolBarControl));
        public static readonly DependencyProperty AllowCollapseProperty = DependencyProperty.Register("AllowCollapse", typeof(bool), typeof(ToolBarControl));
        public static readonly DependencyProperty AllowHideProperty = DependencyProperty.Register("AllowHide", typeof(bool), typeof(ToolBarControl));
        public static readonly DependencyProperty GlyphSizeProperty = DependencyProperty.Register("GlyphSize", typeof(GlyphSize), typeof(ToolBarControl));
        public static readonly DependencyProperty UseWholeRowProperty = DependencyProperty.Register("UseWholeRow", typeof(bool), typeof(ToolBarControl));
        public static readonly DependencyProperty ShowDragWidgetProperty = DependencyProperty.Register("ShowDragWidget", typeof(bool), typeof(ToolBarControl));
        public static readonly DependencyProperty ShowBackgroundProperty = DependencyProperty.Register("ShowBackground", typeof(bool), typeof(ToolBarControl));
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
    }
}
