/*
 * Exposes two flags of a shared Excel options object to the UI. Each getter and setter reads or
 * writes the wrapped options directly, so edits land on that object at once.
 */
using DevExpress.DataAccess.Excel;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public abstract class ExcelSourceOptionsBaseViewModel {
		/// <summary>
		/// Internal, so code in this assembly can reach the wrapped options behind the view model.
		/// </summary>
		internal readonly ExcelSourceOptionsBase options;
		protected ExcelSourceOptionsBaseViewModel(ExcelSourceOptionsBase options) {
			this.options = options;
		}

		public virtual bool SkipEmptyRows {
			get { return options.SkipEmptyRows; }
			set { options.SkipEmptyRows = value; }
		}
		public virtual bool UseFirstRowAsHeader {
			get { return options.UseFirstRowAsHeader; }
			set { options.UseFirstRowAsHeader = value; }
		}
	}
}
