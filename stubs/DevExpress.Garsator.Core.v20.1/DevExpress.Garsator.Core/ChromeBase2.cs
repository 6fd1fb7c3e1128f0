// Stand-in for the control suite's chrome element (absent framework), built on WPF's Panel.
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class ChromeBase2 : Panel {
        /// <summary>
        /// Setting Child here adds nothing to the panel's visual or logical children, so nothing
        /// shows.
        /// </summary>
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(ChromeBase2));
        public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register("ContentMargin", typeof(Thickness), typeof(ChromeBase2));
        public static readonly DependencyProperty ForegroundInfoProperty = DependencyProperty.Register("ForegroundInfo", typeof(ForegroundInfo), typeof(ChromeBase2));
        public static readonly DependencyProperty RenderInfoProperty = DependencyProperty.Register("RenderInfo", typeof(RenderInfo), typeof(ChromeBase2));
        public static readonly DependencyProperty TemplateProviderProperty = DependencyProperty.Register("TemplateProvider", typeof(ChromeStateProviderBase), typeof(ChromeBase2));
    }
}
