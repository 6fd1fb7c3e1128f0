/*
 * Chooses a property-grid editor for a report parameter's value. Multi-value parameters get
 * MultiValueTemplate, numeric types NumericTemplate, and other types the base selection by type.
 * Rows whose parent value is not a Parameter get the text editor.
 */
using System;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Garsator.PropertyGrid;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ParameterPropertyGridTemplateSelector : TemplateSelectorBase
    {
        public DataTemplate MultiValueTemplate { get; set; }
        public DataTemplate NumericTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            var rowData = item as RowData;
            // Only rowData is null-checked; its Parent is assumed present.
            var param = rowData?.Parent.Value as Parameter;
            if(param != null)
                return GetDataTemplate(param.Type, param.MultiValue);
            return TextEditTemplate;
        }
        /// <summary>
        /// MultiValue is checked first, so a multi-value numeric parameter gets MultiValueTemplate,
        /// not NumericTemplate.
        /// </summary>
        protected DataTemplate GetDataTemplate(Type type, bool multiValue) {
            if(multiValue)
                return MultiValueTemplate;
            if(PSNativeMethods.IsNumericalType(type))
                return NumericTemplate;
            return GetDataTemplate(type);
        }
    }
}
