/*
 * Presents the data source kinds the wizard allows as an ordered list, and holds the kind the user
 * picks in DataSourceType. The constructor copies the allowed kinds into a list through
 * SortDataSources, whose fixed sequence of checks decides the display order.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System.Collections.Generic;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.DataAccess.Wizard.Model;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.DataAccess.Wizard.Views;

	[POCOViewModel]
	public class ChooseDataSourceTypePage : WizardPageBase, IChooseDataSourceTypePageView {
		public override string Description {
			get { return DataAccessUILocalizer.GetString(DataAccessUIStringId.ChooseDataSourceTypePageDescription); }
		}
		public ChooseDataSourceTypePage(DataSourceTypes dataSourceTypes) {
			List<DataSourceType> typeCollection = new List<DataSourceType>();
			SortDataSources(dataSourceTypes, typeCollection);
			DataSourceTypes = typeCollection;
		}
		/// <summary>
		/// The order comes from the sequence of checks, not from the input: Xpo, Entity, Object,
		/// Excel, Json, XPObject, Federation. A kind not checked here is left out. Example: an
		/// input with Json and Entity gives [Entity, Json].
		/// </summary>
		protected virtual void SortDataSources(DataSourceTypes dataSourceTypes, List<DataSourceType> sortedDataSources) {
			if(dataSourceTypes.Contains(DataSourceType.Xpo)) {
				sortedDataSources.Add(DataSourceType.Xpo);
			}
			if(dataSourceTypes.Contains(DataSourceType.Entity)) {
				sortedDataSources.Add(DataSourceType.Entity);
			}
			if(dataSourceTypes.Contains(DataSourceType.Object)) {
				sortedDataSources.Add(DataSourceType.Object);
			}
			if(dataSourceTypes.Contains(DataSourceType.Excel)) {
				sortedDataSources.Add(DataSourceType.Excel);
			}
			if(dataSourceTypes.Contains(DataSourceType.Json)) {
				sortedDataSources.Add(DataSourceType.Json);
			}
			if(dataSourceTypes.Contains(DataSourceType.XPObject)) {
				sortedDataSources.Add(DataSourceType.XPObject);
			}
			if(dataSourceTypes.Contains(DataSourceType.Federation)) {
				sortedDataSources.Add(DataSourceType.Federation);
			}
		}
		public virtual DataSourceType DataSourceType { get; set; }
		/// <summary>
		/// Getter-only, so it is set once in the constructor and the list is never rebuilt
		/// afterwards.
		/// </summary>
		public virtual IEnumerable<DataSourceType> DataSourceTypes { get; }
	}
}
