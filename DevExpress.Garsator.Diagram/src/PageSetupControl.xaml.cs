/*
 * Page setup control that, each time it is loaded, sets its minimum width and height to the size
 * measured for its content, so layout cannot shrink it below that.
 */
using DevExpress.Diagram.Core;
using DevExpress.Universal.Localization;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Diagram {
    public partial class PageSetupControl : UserControl {
        public PageSetupControl() {
            InitializeComponent();
            Loaded += PageSetupControl_Loaded;
        }
        void PageSetupControl_Loaded(object sender, RoutedEventArgs e) {
            MinWidth = DesiredSize.Width;
            MinHeight = DesiredSize.Height;
        }
    }
}
