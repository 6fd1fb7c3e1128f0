/*
 * Expression editor container for filter strings. When a current column is known, it shows an
 * auto-completing expression editor that also offers the Parameters list. When no column is known,
 * or the helper returns no control, it uses the base content.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Exceptions;
using DevExpress.Data.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Core.FilteringUI;
using DevExpress.Garsator.Editors.ExpressionEditor;
using DevExpress.Garsator.Editors.ExpressionEditor.Native;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class FilterStringExpressionEditorContainer : ExpressionEditorContainer {
		/// <summary>
		/// Defaults to null and is passed unchanged to the editor helper.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ParametersProperty = System.Windows.DependencyProperty.Register("Parameters", typeof(IEnumerable<IParameter>), typeof(FilterStringExpressionEditorContainer), new System.Windows.PropertyMetadata(null));
		public IEnumerable<IParameter> Parameters {
			get { return (IEnumerable<IParameter>)GetValue(ParametersProperty); }
			set { SetValue(ParametersProperty, value); }
		}
		protected override void InitializeContent() {
			if(CurrentColumnInfo != null)
				Content = ExpressionEditorHelper.GetAutoCompleteExpressionEditorControl(CurrentColumnInfo, Parameters, false);
			// Covers both a missing column and a helper that returned null by handing over to the
			// base behaviour.
			if(Content == null)
				base.InitializeContent();
		}
	}
}
