// Stand-in for the control suite's list box editor (absent framework).
using System.Collections;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    [System.Windows.Markup.ContentProperty("Items")]
    public class ListBoxEdit : BaseEdit {
        public bool AllowItemHighlighting { get; set; }
        public Style ItemContainerStyle { get; set; }
        /// <summary>
        /// Never raised by this stub, unlike the library's event on a selection change.
        /// </summary>
        public event RoutedEventHandler SelectedIndexChanged;
    public static readonly System.Windows.DependencyProperty ItemsSourceProperty = System.Windows.DependencyProperty.Register("ItemsSource", typeof(object), typeof(ListBoxEdit));
    public object ItemsSource {
        get { return (object)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }
    /// <summary>
    /// Registered with no default, so SelectedIndex starts at 0 here; the library starts at -1 when
    /// nothing is selected.
    /// </summary>
    public static readonly System.Windows.DependencyProperty SelectedIndexProperty = System.Windows.DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ListBoxEdit));
    public int SelectedIndex {
        get { return (int)GetValue(SelectedIndexProperty); }
        set { SetValue(SelectedIndexProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty SelectedItemProperty = System.Windows.DependencyProperty.Register("SelectedItem", typeof(object), typeof(ListBoxEdit));
    public object SelectedItem {
        get { return (object)GetValue(SelectedItemProperty); }
        set { SetValue(SelectedItemProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty ValueMemberProperty = System.Windows.DependencyProperty.Register("ValueMember", typeof(string), typeof(ListBoxEdit));
    public string ValueMember {
        get { return (string)GetValue(ValueMemberProperty); }
        set { SetValue(ValueMemberProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty SelectionModeProperty = System.Windows.DependencyProperty.Register("SelectionMode", typeof(System.Windows.Controls.SelectionMode), typeof(ListBoxEdit));
    public System.Windows.Controls.SelectionMode SelectionMode {
        get { return (System.Windows.Controls.SelectionMode)GetValue(SelectionModeProperty); }
        set { SetValue(SelectionModeProperty, value); }
    }
    public System.Windows.DataTemplate ItemTemplate { get; set; }
    public ListItemCollection Items { get; set; }
        public System.Collections.IList SelectedItems { get; set; }
        public static readonly System.Windows.DependencyProperty DisplayMemberProperty = System.Windows.DependencyProperty.Register("DisplayMember", typeof(string), typeof(ListBoxEdit));
        public string DisplayMember {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }
        /// <summary>
        /// Empty here; the library clears the selection.
        /// </summary>
        public void UnSelectAll() {
        }
    }
}
