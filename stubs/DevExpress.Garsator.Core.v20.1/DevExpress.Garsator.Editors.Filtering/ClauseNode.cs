// Stand-in for the control suite's filter clause node (absent framework).
namespace DevExpress.Garsator.Editors.Filtering {
    public class ClauseNode {
        public FilterControl Owner { get; set; }
        public DevExpress.Data.Filtering.OperandProperty FirstOperand { get; set; }
        public void ResetAdditionalOperand(DevExpress.Data.Filtering.CriteriaOperator newOperator, int index) { }
    }
}
