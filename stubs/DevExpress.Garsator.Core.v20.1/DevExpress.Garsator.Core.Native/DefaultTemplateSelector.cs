// Stand-in for the control suite's default data template selector (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Core.Native {
    public class DefaultTemplateSelector : DataTemplateSelector {
        public static DefaultTemplateSelector Instance { get; }
    }
}
