/*
 * Static helpers for the filter editor. The inheritable attached property carries an in-place
 * editor owner down the element tree, and the extensions wire query-parameter callbacks and expose
 * property-selector types and edit settings.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Native {
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using DevExpress.Data.Filtering;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Editors.Settings;
	
	public static class FilterEditorHelper {
		/// <summary>
		/// The property is inherited, so a value set on a container reaches every descendant
		/// without setting each one.
		/// </summary>
		public static readonly DependencyProperty InplaceEditorOwnerProperty =
			DependencyProperty.RegisterAttached("InplaceEditorOwner", typeof(InplaceEditorOwnerBase), typeof(FilterEditorHelper),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
		public static InplaceEditorOwnerBase GetInplaceEditorOwner(DependencyObject obj) { return (InplaceEditorOwnerBase)obj.GetValue(InplaceEditorOwnerProperty); }
		public static void SetInplaceEditorOwner(DependencyObject obj, InplaceEditorOwnerBase value) { obj.SetValue(InplaceEditorOwnerProperty, value); }
		/// <summary>
		/// Routes every QueryParameters event to the callback, which fills args.Parameters. The
		/// returned action removes that same handler, so the caller must keep it and invoke it to
		/// unsubscribe.
		/// </summary>
		public static Action SubscribeQueryParametersAndGetUnsubscribeAction(this FilterEditorControl filterEditor, Func<CriteriaOperator, string, Type, FilterEditorCriteriaOperatorType, IList<string>> getParameters) {
			EventHandler<QueryParametersEventArgs> onQueryParameters = (sender, args) => args.Parameters = getParameters(args.Filter, args.FieldName, args.FieldType, args.OperatorType);
			filterEditor.QueryParameters += onQueryParameters;
			return () => filterEditor.QueryParameters -= onQueryParameters;
		}
		public static Type GetPropertySelectorColumnType(this LeafNodeModel leafNodeModel, PropertySelectorColumnModel columnModel) {
			return leafNodeModel.GetPropertySelectorColumnModelType(columnModel);
		}
		/// <summary>
		/// Wraps the given settings as user-defined edit settings info.
		/// </summary>
		public static EditSettingsInfo CreateEditSettingsInfo(BaseEditSettings editSettings) { return EditSettingsInfo.CreateUserDefined(editSettings); }
	}
}
