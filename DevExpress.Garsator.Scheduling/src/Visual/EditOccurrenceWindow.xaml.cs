/*
 * Code-behind whose only work is loading the window's markup in its constructor.
 */
using System.Windows;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public partial class EditOccurrenceWindow : ThemedWindow
    {
        public EditOccurrenceWindow()
        {
            InitializeComponent();
        }
    }
}
