// Stand-in for the control suite's filter editor (absent framework).
using System;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class FilterEditorControl : Control {
		public event EventHandler<QueryParametersEventArgs> QueryParameters;
        public event System.EventHandler<QueryFieldsEventArgs> QueryFields;
        public event System.EventHandler<QueryGroupOperationsEventArgs> QueryGroupOperations;
        public event System.EventHandler<QueryGroupTypesEventArgs> QueryGroupTypes;
        public event System.EventHandler<QueryOperandsEventArgs> QueryOperands;
        public void ApplyFilter() { }
	}
}
