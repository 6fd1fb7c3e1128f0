/*
 * A templated control that supplies an expression editor with a factory for its logic object.
 * EditValue binds two-way by default, so edits made through the editor flow back to the bound
 * source. ParameterService is an ordinary settable property. EditorLogicFunc is read-only from
 * outside, and the instance constructor fills it. The static constructor registers the three
 * properties and overrides the default style key.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.ExpressionEditor;
using DevExpress.Mvvm.UI.Native;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class DataSourceWizardExpressionUITypeEditor : Control {
        /// <summary>
        /// The private key is the only way to write EditorLogicFunc. The public
        /// EditorLogicFuncProperty field below only lets bindings and templates read it.
        /// </summary>
        static readonly DependencyPropertyKey EditorLogicFuncPropertyKey;
        public static readonly DependencyProperty EditorLogicFuncProperty;
        public static readonly DependencyProperty EditValueProperty;
        public static readonly DependencyProperty ParameterServiceProperty;

        static DataSourceWizardExpressionUITypeEditor() {
            DependencyPropertyRegistrator<DataSourceWizardExpressionUITypeEditor>.New()
                .Register(d => d.EditValue, out EditValueProperty, (string)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
                .RegisterReadOnly(d => d.EditorLogicFunc, out EditorLogicFuncPropertyKey, out EditorLogicFuncProperty, (Func<IExpressionEditor, ExpressionEditorLogic>)null)
                .Register(d => d.ParameterService, out ParameterServiceProperty, (IParameterService)null)
                .OverrideDefaultStyleKey();
        }

        public DataSourceWizardExpressionUITypeEditor() {
            // The lambda reads EditValue and ParameterService when the factory is invoked, not
            // when it is created. Values bound after construction are therefore the ones used.
            // ParameterService must be non-null by the time the editor calls the factory, because
            // its Parameters property is read at that moment.
            EditorLogicFunc = (editor) =>
                new QueryParameterExpressionEditorLogic(
                    editor,
                    EditValue,
                    ParameterService.Parameters);
        }

        public Func<IExpressionEditor, ExpressionEditorLogic> EditorLogicFunc {
            get { return (Func<IExpressionEditor, ExpressionEditorLogic>)GetValue(EditorLogicFuncProperty); }
            private set { SetValue(EditorLogicFuncPropertyKey, value); }
        }

        public string EditValue {
            get { return (string)GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public IParameterService ParameterService {
            get { return (IParameterService)GetValue(ParameterServiceProperty); }
            set { SetValue(ParameterServiceProperty, value); }
        }
    }
}
