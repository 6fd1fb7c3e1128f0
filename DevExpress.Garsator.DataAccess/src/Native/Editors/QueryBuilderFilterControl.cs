/*
 * A templated Control with one dependency property, EditValue, which holds a FiltersView and
 * defaults to null. OverrideDefaultStyleKey makes its look come from a default style keyed to this
 * type.
 */
using System.Linq.Expressions;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class QueryBuilderFilterControl : Control {
		public static readonly System.Windows.DependencyProperty EditValueProperty;

		static QueryBuilderFilterControl() {
			DependencyPropertyRegistrator<QueryBuilderFilterControl>.New()
				.Register(d => d.EditValue, out EditValueProperty, (FiltersView)null)
				.OverrideDefaultStyleKey();
		}

		public FiltersView EditValue {
			get { return (FiltersView)GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
	}
}
