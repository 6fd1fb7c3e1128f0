/*
 * Code-behind that loads the window's XAML content on construction.
 */
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public partial class GotoDateWindow : ThemedWindow
    {
        public GotoDateWindow()
        {
            InitializeComponent();
        }
    }
}
