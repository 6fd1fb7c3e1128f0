// Stand-in for the control suite's numeric spin editor (absent framework), built on WPF's TextBox; Value and EditValue follow the typed number.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors
{
    public partial class SpinEdit : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(decimal), typeof(SpinEdit),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValueAlterado));

        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            "EditValue", typeof(object), typeof(SpinEdit), new PropertyMetadata(null, EditValueAlterado));

        public SpinEdit()
        {
            Text = "0";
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

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        private static void ValueAlterado(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SpinEdit spin = (SpinEdit)d;
            decimal valor = (decimal)e.NewValue;
            // The text is rewritten only when it does not already read as this value, so typing is not disturbed.
            if (!decimal.TryParse(spin.Text, out decimal digitado) || digitado != valor)
                spin.Text = valor.ToString(string.IsNullOrEmpty(spin.Mask) ? "G" : spin.Mask);
            spin.EditValue = valor;
        }

        private static void EditValueAlterado(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
                ((SpinEdit)d).Value = Convert.ToDecimal(e.NewValue);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (decimal.TryParse(Text, out decimal valor))
            {
                if (!IsFloatValue)
                    valor = decimal.Truncate(valor);
                if (MinValue.HasValue && valor < MinValue.Value)
                    valor = MinValue.Value;
                Value = valor;
            }
        }
    }
}
