/*
 * Code-behind whose constructor loads the window's XAML-defined content.
 */
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public partial class DeleteOccurrenceWindow : ThemedWindow
    {
        public DeleteOccurrenceWindow()
        {
            InitializeComponent();
        }
    }
}
