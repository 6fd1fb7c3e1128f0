/*
 * A templated WPF control for choosing stored procedures. It holds two dependency properties: a
 * list of selected values that binds two-way by default, and the stored procedure view infos to
 * choose from. The static constructor registers both and points the default style key at this
 * type, so the control's look comes from a theme style.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.Native.Wizard.Views.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ChooseEFStoredProceduresEditor : Control {
		public static readonly DependencyProperty EditValueProperty;
		public static readonly DependencyProperty ItemsSourceProperty;
		static ChooseEFStoredProceduresEditor() {
			// The EditValue default is one List instance stored in the property metadata, so every
			// control that never gets its own value reads that same shared list.
			DependencyPropertyRegistrator<ChooseEFStoredProceduresEditor>.New()
				.Register(d => d.EditValue, out EditValueProperty, new List<object>(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(d => d.ItemsSource, out ItemsSourceProperty, null)
				.OverrideDefaultStyleKey();
		}
		public List<object> EditValue {
			get { return (List<object>)GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public IEnumerable<StoredProcedureViewInfo> ItemsSource {
			get { return (IEnumerable<StoredProcedureViewInfo>)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
	}
}
