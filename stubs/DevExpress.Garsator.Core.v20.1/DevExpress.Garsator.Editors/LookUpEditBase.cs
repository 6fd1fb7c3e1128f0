// Stand-in for the control suite's lookup editor base (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class LookUpEditBase : PopupBaseEdit {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(LookUpEditBase));
        public object ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Empty and not attached to ItemsSourceProperty, so it never runs; the library calls it
        /// when ItemsSource changes.
        /// </summary>
        protected void OnItemsSourceChanged(object oldValue, object newValue) {
        }
    /// <summary>
    /// SelectedIndex defaults to 0 here, unlike -1 in the library.
    /// </summary>
    public static readonly System.Windows.DependencyProperty SelectedIndexProperty = System.Windows.DependencyProperty.Register("SelectedIndex", typeof(int), typeof(LookUpEditBase));
    public int SelectedIndex {
        get { return (int)GetValue(SelectedIndexProperty); }
        set { SetValue(SelectedIndexProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty SelectedItemProperty = System.Windows.DependencyProperty.Register("SelectedItem", typeof(object), typeof(LookUpEditBase));
    public object SelectedItem {
        get { return (object)GetValue(SelectedItemProperty); }
        set { SetValue(SelectedItemProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty DisplayMemberProperty = System.Windows.DependencyProperty.Register("DisplayMember", typeof(string), typeof(LookUpEditBase));
    public string DisplayMember {
        get { return (string)GetValue(DisplayMemberProperty); }
        set { SetValue(DisplayMemberProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty ValueMemberProperty = System.Windows.DependencyProperty.Register("ValueMember", typeof(string), typeof(LookUpEditBase));
    public string ValueMember {
        get { return (string)GetValue(ValueMemberProperty); }
        set { SetValue(ValueMemberProperty, value); }
    }
    public static readonly System.Windows.DependencyProperty IsTextEditableProperty = System.Windows.DependencyProperty.Register("IsTextEditable", typeof(bool), typeof(LookUpEditBase));
    public bool IsTextEditable {
        get { return (bool)GetValue(IsTextEditableProperty); }
        set { SetValue(IsTextEditableProperty, value); }
    }
        /// <summary>
        /// Null until set here; the library supplies a collection.
        /// </summary>
        public ListItemCollection Items { get; set; }
    }
}
