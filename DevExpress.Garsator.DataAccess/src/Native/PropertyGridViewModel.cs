/*
 * A POCO view model that carries one IParameter for the property grid dialog. Create builds it
 * through ViewModelSource, and Parameter is read-only with no change notification.
 */
using DevExpress.Data;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;

namespace DevExpress.Garsator.DataAccess.Native {
	[POCOViewModel]
	public class PropertyGridViewModel {
		private readonly IParameter parameter;

		public static PropertyGridViewModel Create(IParameter parameter) {
			return ViewModelSource.Create(() => new PropertyGridViewModel(parameter));
		}
		protected PropertyGridViewModel(IParameter parameter) {
			this.parameter = parameter;
		}
		public IParameter Parameter {
			get { return parameter; }
		}
	}
}
