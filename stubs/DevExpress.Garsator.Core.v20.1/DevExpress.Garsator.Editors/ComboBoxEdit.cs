// Stand-in for the control suite's combo box editor (absent framework), built on WPF's ComboBox; EditValue is the selected item, or the text when it is editable.
using System;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Garsator.Editors.Settings;
namespace DevExpress.Garsator.Editors
{
    public partial class ComboBoxEdit : System.Windows.Controls.ComboBox {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            "EditValue", typeof(object), typeof(ComboBoxEdit), new PropertyMetadata(null, EditValueAlterado));

        public event RoutedEventHandler SelectedIndexChanged;

        public ComboBoxEdit()
        {
            IsEditable = true;
            ItemsSource = Items;
        }

        public new ListItemCollection Items { get; } = new ListItemCollection();

        public bool IsTextEditable
        {
            get { return IsEditable; }
            set { IsEditable = value; }
        }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        /// <summary>
        /// Lists every value of the given value's enum type.
        /// </summary>
        public void EnumDataSource<T>(T valorPadrao) where T : struct, Enum
        {
            Items.Clear();
            Items.AddRange(Enum.GetValues<T>());
            EditValue = valorPadrao;
        }

        private static void EditValueAlterado(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComboBoxEdit combo = (ComboBoxEdit)d;
            if (combo.IsEditable)
                combo.Text = Convert.ToString(e.NewValue);
            else
                combo.SelectedItem = e.NewValue;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!IsEditable)
                EditValue = SelectedItem;
            SelectedIndexChanged?.Invoke(this, new RoutedEventArgs());
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == TextProperty && IsEditable)
                EditValue = Text;
        }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public object SelectedItem { get; set; }
		public BaseEditSettings Settings { get; }
		protected virtual void OnSelectedItemChanged(object oldValue, object newValue) { }
    }
}
