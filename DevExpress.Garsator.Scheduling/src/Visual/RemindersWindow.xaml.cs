/*
 * Code-behind whose constructor only loads the window's XAML-defined content.
 */
using System.Windows;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public partial class RemindersWindow : ThemedWindow
    {
        public RemindersWindow()
        {
            InitializeComponent();
        }
    }
}
