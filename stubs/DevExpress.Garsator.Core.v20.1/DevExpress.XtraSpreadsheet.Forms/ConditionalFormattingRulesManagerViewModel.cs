// Stand-in for the control suite's conditional formatting rules manager dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingRulesManagerViewModel : IReferenceEditViewModel, System.ComponentModel.INotifyPropertyChanged {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        /// <summary>
        /// This stub never raises the event, since its setters only store values, unlike the
        /// library's view model, which reports property changes to bound editors.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public System.Collections.IEnumerable RuleSourceList { get; set; }
        public bool CurrentSheetIsInitial { get; set; }
        public ConditionalFormattingRuleSource CurrentRuleSource { get; set; }
        public int InitialSheetIndex { get; set; }
        public bool IsInitialStateChanged { get; set; }
        public System.Collections.IEnumerable CurrentCollection { get; set; }
        public int CurrentRuleSourceIndex { get; set; }
        public ConditionalFormattingRuleViewModelBase CreateNewRuleViewModel() { return default; }
        public ConditionalFormattingRuleViewModelBase CreateEditRuleViewModel(IConditionalFormattingViewInfo viewInfo) { return default; }
        public void ApplyNewRuleFormChanges(ConditionalFormattingRuleViewModelBase viewModel) {
        }
        public void ApplyEditRuleFormChanges(ConditionalFormattingRuleViewModelBase viewModel, IConditionalFormattingViewInfo viewInfo) {
        }
        public void ExchangeRules(IConditionalFormattingViewInfo viewInfo1, IConditionalFormattingViewInfo viewInfo2) {
        }
        public void DeleteRule(IConditionalFormattingViewInfo viewInfo) {
        }
        public bool TrySetReference(IConditionalFormattingViewInfo viewInfo, string reference) { return default; }
        public string GetFormattedReference(DevExpress.XtraSpreadsheet.Model.CellRange reference) { return default; }
    }
}
