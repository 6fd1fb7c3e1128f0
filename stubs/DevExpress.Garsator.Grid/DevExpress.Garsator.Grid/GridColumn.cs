// Stand-in for the control suite's grid column (absent framework), built on WPF's DataGridTemplateColumn; without a CellTemplate it shows the FieldName value.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Garsator.Editors.Settings;

namespace DevExpress.Garsator.Grid
{
    public partial class GridColumn : DataGridTemplateColumn
    {
        public string FieldName { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public BaseEditSettings EditSettings { get; set; }

        /// <summary>
        /// This rendering exists only in the stub: a TextBlock bound to FieldName and formatted by
        /// a SpinEditSettings mask, whereas the real column builds its editor from EditSettings.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null || string.IsNullOrEmpty(FieldName))
                return base.GenerateElement(cell, dataItem);

            Binding binding = new Binding(FieldName);
            SpinEditSettings spinSettings = EditSettings as SpinEditSettings;
            if (spinSettings != null && !string.IsNullOrEmpty(spinSettings.Mask))
                binding.StringFormat = "{0:" + spinSettings.Mask + "}";
            TextBlock texto = new TextBlock();
            texto.SetBinding(TextBlock.TextProperty, binding);
            return texto;
        }
        public DataViewBase View { get; set; }
        public event System.EventHandler<GridCellValidationEventArgs> Validate;
    }
}
