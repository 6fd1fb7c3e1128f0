// Stand-in for the control suite's filter control editor (absent framework).
using System;

namespace DevExpress.XtraEditors.Filtering {
    /// <summary>
    /// All methods here are empty, so calls to base reset or refresh nothing.
    /// </summary>
    public class FilterControlEditor : System.Windows.Controls.Control {
        protected virtual void ResetEditorData(Type columnType, object currentValue) { }
        protected virtual void ChangeOperandType() { }
        protected virtual void SetUpEditorData() { }
        public DevExpress.Data.Filtering.CriteriaOperator Operator { get; set; }
        public int Index { get; set; }
        public DevExpress.Garsator.Editors.Filtering.ClauseNode Node { get; set; }
        protected void ResetData(object value, bool isRawValue) { }
        protected void RefreshContent() { }
    }
}
