// Stand-in for the control suite's numeric spin editor (absent framework), showing WPF's TextBox; Value and EditValue follow the typed number.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Garsator.Editors
{
    public partial class SpinEdit : TextEdit
    {
        private readonly TextBox caixa = new TextBox();

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(decimal), typeof(SpinEdit),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValueAlterado));

        public SpinEdit()
        {
            caixa.Text = "0";
            caixa.TextChanged += TextoAlterado;
            AddVisualChild(caixa);
        }

        public bool IsFloatValue { get; set; } = true;
        public decimal? MinValue { get; set; }
        public string Mask { get; set; }
        public bool MaskUseAsDisplayFormat { get; set; }

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void ValueAlterado(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpinEdit spin = (SpinEdit)d;
            decimal valor = (decimal)e.NewValue;
            // The text is rewritten only when it does not already read as this value, so typing is not disturbed.
            if (!decimal.TryParse(spin.caixa.Text, out decimal digitado) || digitado != valor)
                spin.caixa.Text = valor.ToString(string.IsNullOrEmpty(spin.Mask) ? "G" : spin.Mask);
            spin.EditValue = valor;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == EditValueProperty && e.NewValue != null)
                Value = Convert.ToDecimal(e.NewValue);
        }

        private void TextoAlterado(object sender, TextChangedEventArgs e)
        {
            if (decimal.TryParse(caixa.Text, out decimal valor))
            {
                if (!IsFloatValue)
                    valor = decimal.Truncate(valor);
                if (MinValue.HasValue && valor < MinValue.Value)
                    valor = MinValue.Value;
                Value = valor;
            }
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
        /// <summary>
        /// Separate from the MinValue property that TextoAlterado checks, so a value set through it
        /// does not clamp; in the library MinValue is this dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MinValueProperty = System.Windows.DependencyProperty.Register("MinValue", typeof(decimal), typeof(SpinEdit));
        public static readonly System.Windows.DependencyProperty MaxValueProperty = System.Windows.DependencyProperty.Register("MaxValue", typeof(decimal), typeof(SpinEdit));
        /// <summary>
        /// Not checked when text is parsed, so larger values pass; the library keeps Value at or
        /// below MaxValue.
        /// </summary>
        public decimal MaxValue {
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty DisplayFormatStringProperty = System.Windows.DependencyProperty.Register("DisplayFormatString", typeof(string), typeof(SpinEdit));
        /// <summary>
        /// Not used for the box text, which uses Mask or G; the library formats display text with
        /// it.
        /// </summary>
        public string DisplayFormatString {
            get { return (string)GetValue(DisplayFormatStringProperty); }
            set { SetValue(DisplayFormatStringProperty, value); }
        }
    }
}
