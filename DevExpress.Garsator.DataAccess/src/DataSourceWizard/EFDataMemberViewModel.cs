/*
 * View models for database tables, views and stored procedures listed by the wizard. Each subclass
 * wraps one schema object and reports its name as DataMember along with its kind; the base Name
 * shows that name, or a localized placeholder when it is empty.
 */
using DevExpress.Mvvm.Native;
using DevExpress.XtraPrinting.Localization;
using DevExpress.Xpo.DB;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public enum EFDataMemberType {
		Table,
		View,
		StoredProcedure
	}
	public abstract class EFDataMemberViewModelBase {
		protected EFDataMemberViewModelBase() { }
		public string Name {
			get {
				if(!string.IsNullOrEmpty(DataMember)) {
					return DataMember;
				}
				// A null or empty DataMember falls back to the localized text for a node that is
				// not a table or view.
				return PreviewLocalizer.GetString(PreviewStringId.SelectedNodeIsNotTableOrView);
			}
		}
		public abstract string DataMember { get; }
		public abstract EFDataMemberType DataMemberType { get; }
	}
	public class EFDBTableViewModel : EFDataMemberViewModelBase {
		readonly DBTable table;
		public EFDBTableViewModel(DBTable table) {
			GuardHelper.ArgumentNotNull(table, nameof(table));
			this.table = table;
		}
		/// <summary>
		/// Tables and views share DBTable; IsView decides which kind is reported.
		/// </summary>
		public override EFDataMemberType DataMemberType { get { return table.IsView ? EFDataMemberType.View : EFDataMemberType.Table; } }
		public override string DataMember { get { return table.Name; } }
	}
	public class EFDBStoredProcedureViewModel : EFDataMemberViewModelBase {
		readonly DBStoredProcedure procedure;
		public EFDBStoredProcedureViewModel(DBStoredProcedure procedure) {
			GuardHelper.ArgumentNotNull(procedure, nameof(procedure));
			this.procedure = procedure;
		}
		public override EFDataMemberType DataMemberType { get { return EFDataMemberType.StoredProcedure; } }
		public override string DataMember { get { return procedure.Name; } }
	}
}
