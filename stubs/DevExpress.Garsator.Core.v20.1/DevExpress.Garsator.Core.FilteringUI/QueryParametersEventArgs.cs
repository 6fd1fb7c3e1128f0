// Stand-in for the control suite's filter editor parameter query arguments (absent framework).
using System;
using System.Collections.Generic;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class QueryParametersEventArgs : EventArgs {
		public IList<string> Parameters { get; set; }
		public DevExpress.Data.Filtering.CriteriaOperator Filter { get; }
		public string FieldName { get; }
		public Type FieldType { get; }
		public FilterEditorCriteriaOperatorType OperatorType { get; }
	}
}
