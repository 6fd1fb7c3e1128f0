/*
 * Parameter view model that also records which query it belongs to. The multi-query page uses this
 * to filter parameters and limit removal by query. Create builds it through ViewModelSource, and
 * the protected constructor copies QueryName from the wrapped parameter.
 */
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using DevExpress.Data;
	using DevExpress.Mvvm.POCO;
	using DevExpress.Mvvm.DataAnnotations;
	[POCOViewModel()]
	public class QueryParameterViewModel : ParameterViewModel, DevExpress.DataAccess.Wizard.IQueryParameter, IParameter, DevExpress.XtraEditors.Filtering.IFilterParameter {
		public static QueryParameterViewModel Create(DevExpress.DataAccess.Wizard.IQueryParameter queryParameter, IEnumerable<IParameter> sourceParameters, bool fixedParameter) {
			return ViewModelSource.Create<QueryParameterViewModel>(() => new QueryParameterViewModel(queryParameter, sourceParameters, fixedParameter));
		}
		/// <summary>
		/// Settable on its own, so after creation it can differ from the wrapped parameter's
		/// QueryName.
		/// </summary>
		public string QueryName { get; set; }
		protected QueryParameterViewModel(DevExpress.DataAccess.Wizard.IQueryParameter queryParameter, IEnumerable<IParameter> sourceParameters, bool fixedParameter) : base(queryParameter, sourceParameters, fixedParameter) {
			this.QueryName = queryParameter.QueryName;
		}
	}
}
