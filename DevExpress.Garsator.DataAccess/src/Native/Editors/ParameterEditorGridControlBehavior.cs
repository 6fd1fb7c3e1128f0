/*
 * Formats the type column of the parameter grid. Once attached, the behavior handles the grid's
 * CustomColumnDisplayText event. For the ParameterResultType column it replaces the text with a
 * readable type name. That name comes from the expression's ResultType for expression parameters,
 * and from the parameter's Type for the others.
 */
using System.Linq.Expressions;
using DevExpress.DataAccess.Localization;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.DataAccess.Native.Editors {

    public class ParameterEditorGridControlBehavior : Behavior<GridControl> {
        /// <summary>
        /// Localized once, when the class is first used, and shared by all instances.
        /// </summary>
        private static string UnknownTypeString = DataAccessLocalizer.GetString(DataAccessStringId.Unknown_TypeName);

        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.CustomColumnDisplayText += OnCustomColumnDisplayText;
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.CustomColumnDisplayText -= OnCustomColumnDisplayText;
        }

        void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            // The field name comes from the property expression, so renaming the property keeps
            // this match.
            if(e.Column.FieldName == ExpressionHelper.GetPropertyName<ParameterViewModel, System.Type>(x => x.ParameterResultType)) {
                // Rows that are not ParameterViewModel keep their default text.
                var parameter = e.Row as ParameterViewModel;
                if(parameter != null) {
                    // For both kinds of parameter, the order is the same. A missing type shows the
                    // unknown label, and a generic type gets a short name from TypeNamesHelper.
                    // Any other type is looked up in ParameterTypes, falling back to its FullName;
                    // for example, a type absent from that table shows text like "System.Guid". An
                    // expression parameter's Value is cast to Expression.
                    var resultType = parameter.IsExpression ?
                        (parameter.Value == null ?
                            UnknownTypeString :
                            (((DevExpress.DataAccess.Expression)parameter.Value).ResultType == null ?
                                UnknownTypeString :
                                (((DevExpress.DataAccess.Expression)parameter.Value).ResultType.IsGenericType ?
                                    DevExpress.DataAccess.Native.ObjectBinding.TypeNamesHelper.ShortName(((DevExpress.DataAccess.Expression)parameter.Value).ResultType) :
                                    ListsWithNamesValues.ParameterTypes.GetValueOrDefault(((DevExpress.DataAccess.Expression)parameter.Value).ResultType,
                                        ((DevExpress.DataAccess.Expression)parameter.Value).ResultType.FullName)))) :
                        (parameter.Type == null ?
                            UnknownTypeString :
                            (parameter.Type.IsGenericType ?
                                DevExpress.DataAccess.Native.ObjectBinding.TypeNamesHelper.ShortName(parameter.Type) :
                                ListsWithNamesValues.ParameterTypes.GetValueOrDefault(parameter.Type, parameter.Type.FullName)));
                    e.DisplayText = resultType;
                }
            }
        }
    }
}
