// Stand-in for the diagram's content item (absent from the part's sources); it must derive from the part's DiagramItem, so it cannot live in the stub assembly.
using System.Windows;
using DevExpress.Diagram.Core;

namespace DevExpress.Garsator.Diagram {
    public class DiagramContentItem : DiagramItem {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(DiagramContentItem));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(DiagramContentItem));
        public static readonly DependencyProperty ContentTemplateSelectorProperty = DependencyProperty.Register("ContentTemplateSelector", typeof(System.Windows.Controls.DataTemplateSelector), typeof(DiagramContentItem));
        protected override DiagramItemController CreateItemController() { return default; }
        protected virtual DiagramContentItemController CreateContentItemController() { return default; }
        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
    }
}
