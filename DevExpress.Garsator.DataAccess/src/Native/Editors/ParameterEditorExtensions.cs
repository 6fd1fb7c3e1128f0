/*
 * Defines two inheritable attached boolean properties for ParameterEditor, ShowTypeColumn and
 * GroupByQuery, with static Get and Set accessors. They are registered with Inherits, so a value
 * set on an editor flows to its descendants in the element tree.
 */
using System.Linq.Expressions;
using System.Windows;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Printing.Native.Editors;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public abstract class ParameterEditorExtensions : DependencyObject {
		public static readonly DependencyProperty GroupByQueryProperty;
		public static readonly DependencyProperty ShowTypeColumnProperty;

		static ParameterEditorExtensions() {
			var registrator = DependencyPropertyRegistrator<ParameterEditorExtensions>.New();
			// ShowTypeColumn defaults to true and GroupByQuery to false, so the bool casts in the
			// getters always find a value.
			registrator.RegisterAttached((ParameterEditor editor) => GetShowTypeColumn(editor), out ShowTypeColumnProperty, true, FrameworkPropertyMetadataOptions.Inherits);
			registrator.RegisterAttached((ParameterEditor editor) => GetGroupByQuery(editor), out GroupByQueryProperty, false, FrameworkPropertyMetadataOptions.Inherits);
		}

		public static bool GetGroupByQuery(ParameterEditor editor) {
			return (bool)editor.GetValue(GroupByQueryProperty);
		}
		public static bool GetShowTypeColumn(ParameterEditor editor) {
			return (bool)editor.GetValue(ShowTypeColumnProperty);
		}
		public static void SetGroupByQuery(ParameterEditor editor, bool value) {
			editor.SetValue(GroupByQueryProperty, value);
		}
		public static void SetShowTypeColumn(ParameterEditor editor, bool value) {
			editor.SetValue(ShowTypeColumnProperty, value);
		}
	}
}
