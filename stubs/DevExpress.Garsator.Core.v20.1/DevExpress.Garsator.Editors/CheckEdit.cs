// Stand-in for the control suite's check editor (absent framework), showing WPF's CheckBox; IsChecked follows the box both ways.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Garsator.Editors
{
    public partial class CheckEdit : BaseEdit
    {
        private readonly CheckBox caixa = new CheckBox();

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CheckEdit)d).caixa.IsChecked = (bool?)e.NewValue));

        /// <summary>
        /// Plain events raised from the inner CheckBox, unlike the suite's routed Checked and
        /// Unchecked events.
        /// </summary>
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        public CheckEdit()
        {
            caixa.Checked += (s, e) => { IsChecked = caixa.IsChecked; Checked?.Invoke(this, e); };
            caixa.Unchecked += (s, e) => { IsChecked = caixa.IsChecked; Unchecked?.Invoke(this, e); };
            // Only copies the state, while the suite's CheckEdit also raises an Indeterminate
            // event.
            caixa.Indeterminate += (s, e) => IsChecked = caixa.IsChecked;
            AddVisualChild(caixa);
        }

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public object Content
        {
            get { return caixa.Content; }
            set { caixa.Content = value; }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return caixa;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            caixa.Measure(constraint);
            return caixa.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            caixa.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }
    }
}
