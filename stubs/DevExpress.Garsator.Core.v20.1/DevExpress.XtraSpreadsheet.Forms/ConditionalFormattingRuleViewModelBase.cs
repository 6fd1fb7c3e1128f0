// Stand-in for the control suite's conditional formatting rule view model base (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingRuleViewModelBase : ConditionalFormattingViewModelBase {
        public System.Collections.IEnumerable FormatCellsThatContainTypeList { get; set; }
        public System.Collections.Generic.IEnumerable<object> ConditionalFormattingCellValueOperatorTypeList { get; set; }
        public System.Collections.Generic.IEnumerable<object> ConditionalFormattingTextConditionList { get; set; }
        public System.Collections.Generic.IEnumerable<object> ConditionalFormattingTimePeriodList { get; set; }
        public System.Collections.IEnumerable LowBoundValueTypeList { get; set; }
        public System.Collections.IEnumerable HighBoundValueTypeList { get; set; }
        public System.Collections.IEnumerable DataBarFillTypeList { get; set; }
        public System.Collections.IEnumerable DataBarBorderTypeList { get; set; }
        public System.Collections.IEnumerable DataBarDirectionList { get; set; }
        public DevExpress.XtraSpreadsheet.Model.ConditionalFormattingDataBarDirection DataBarDirection { get; set; }
        public bool GradientFill { get; set; }
        public System.Drawing.Color FillColor { get; set; }
        public bool HaveBorder { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
        /// <summary>
        /// Empty in this stub, so no dialog opens and no negative value or axis settings change.
        /// </summary>
        public void ShowConditionalFormattingDataBarNegativeValueAndAxisForm() {
        }
        public IConditionalFormattingDataBarForm ConditionalFormattingDataBarForm { get; set; }
        public System.Collections.Generic.List<string> FormatCellsBasedOnValuesTypeList { get; set; }
        /// <summary>
        /// Empty in this stub, so no format cells dialog is shown.
        /// </summary>
        public void ShowConditionalFormattingFormatCellsForm() {
        }
        public bool IsNegativeFillColorSameAsPositive { get; set; }
        public System.Drawing.Color NegativeValueFillColor { get; set; }
        public bool IsNegativeBorderColorSameAsPositive { get; set; }
        public System.Drawing.Color NegativeValueBorderColor { get; set; }
        public DevExpress.XtraSpreadsheet.Model.ConditionalFormattingDataBarAxisPosition AxisPosition { get; set; }
        public System.Drawing.Color AxisColor { get; set; }
        public System.Collections.IEnumerable LowPointValueTypeList { get; set; }
        public System.Collections.IEnumerable MiddlePointValueTypeList { get; set; }
        public System.Collections.IEnumerable HighPointValueTypeList { get; set; }
        /// <summary>
        /// Never raised in this stub, even when FormatCellsBasedOnValuesType is set.
        /// </summary>
        public event System.EventHandler FormatCellsBasedOnValuesTypeChanged;
        public ConditionalFormattingCellsBasedOnValuesType FormatCellsBasedOnValuesType { get; set; }
        public void UpdatePointsColorValues() {
        }
        public bool ConditionalFormattingHasMiddlePointColorScale { get; set; }
        public System.Drawing.Color LowPointColor { get; set; }
        public System.Drawing.Color MiddlePointColor { get; set; }
        public System.Drawing.Color HighPointColor { get; set; }
        public bool IsNewRuleViewModel { get; set; }
    }
}
