// Stand-in for the control suite's combo box editor (absent framework), showing WPF's ComboBox; EditValue is the selected item, or the text when it is editable.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Garsator.Editors.Settings;

namespace DevExpress.Garsator.Editors
{
    public partial class ComboBoxEdit : LookUpEditBase
    {
        private readonly ComboBox caixa = new ComboBox();

        public event RoutedEventHandler SelectedIndexChanged;

        public ComboBoxEdit()
        {
            Items = new ListItemCollection();
            caixa.ItemsSource = Items;
            caixa.IsEditable = true;
            caixa.SelectionChanged += SelecaoAlterada;
            caixa.AddHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler(TextoAlterado));
            AddVisualChild(caixa);
        }

        public new bool IsTextEditable
        {
            get { return caixa.IsEditable; }
            set { caixa.IsEditable = value; }
        }

        /// <summary>
        /// Hides the base SelectedItem dependency property, so bindings through
        /// SelectedItemProperty don't reach the inner box, unlike the library, where that property
        /// is the selection.
        /// </summary>
        public new object SelectedItem
        {
            get { return caixa.SelectedItem; }
            set { caixa.SelectedItem = value; }
        }

        public new int SelectedIndex
        {
            get { return caixa.SelectedIndex; }
            set { caixa.SelectedIndex = value; }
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

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property != EditValueProperty)
                return;
            if (caixa.IsEditable)
                caixa.Text = Convert.ToString(e.NewValue);
            else
                caixa.SelectedItem = e.NewValue;
        }

        private void SelecaoAlterada(object sender, SelectionChangedEventArgs e)
        {
            if (!caixa.IsEditable)
                EditValue = caixa.SelectedItem;
            SelectedIndexChanged?.Invoke(this, new RoutedEventArgs());
        }

        private void TextoAlterado(object sender, TextChangedEventArgs e)
        {
            if (caixa.IsEditable)
                EditValue = caixa.Text;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
                caixa.Focus();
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
		public BaseEditSettings Settings { get; }
		/// <summary>
		/// Never called by this stub, so overrides see no selection change; the library calls it
		/// when SelectedItem changes.
		/// </summary>
		protected virtual void OnSelectedItemChanged(object oldValue, object newValue) { }
    }
}
