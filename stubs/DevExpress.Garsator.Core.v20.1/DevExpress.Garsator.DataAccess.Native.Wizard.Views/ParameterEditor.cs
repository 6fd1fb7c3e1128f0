// Stand-in for the wizard views' parameter editor that the expression editor template selector looks up (absent framework).
using System.Windows;

namespace DevExpress.Garsator.DataAccess.Native.Wizard.Views {
    public class ParameterEditor {
        public bool UseLegacyExpressionEditor { get; set; }
        public static ParameterEditor GetEditor(DependencyObject element) { return default; }
    }
}
