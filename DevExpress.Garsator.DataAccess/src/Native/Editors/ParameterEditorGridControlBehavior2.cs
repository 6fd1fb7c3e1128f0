/*
 * Attaches to a grid and rewrites the text shown in the parameter Type column. The view model's
 * GetDisplayName gives the text for each row.
 */
using System;
using System.Linq.Expressions;
using DevExpress.DataAccess.UI;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Grid;
using System.Windows;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ParameterEditorGridControlBehavior2 : Behavior<GridControl> {
        /// <summary>
        /// Bound from XAML; while it is null, the Type column keeps the grid's default text.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty;

        static ParameterEditorGridControlBehavior2() {
            DependencyPropertyRegistrator<ParameterEditorGridControlBehavior2>.New()
                .Register(d => d.ViewModel, out ViewModelProperty, null);
        }

        public IParametersGridViewModel ViewModel {
            get { return (IParametersGridViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            // Subscribed here and removed in OnDetaching, so a detached behaviour no longer
            // rewrites cell text.
            AssociatedObject.CustomColumnDisplayText += OnCustomColumnDisplayText;
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.CustomColumnDisplayText -= OnCustomColumnDisplayText;
        }

        private void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            // The field name comes from the expression, so it always matches the name of
            // IParameterViewModel's Type property.
            if(e.Column.FieldName == ExpressionHelper.GetPropertyName<IParameterViewModel, Type>(x => x.Type)) {
                var gridRecord = e.Row as IParameterViewModel;
                if(gridRecord == null)
                    return;
                // Do skips the call when ViewModel is null, which leaves the default display text
                // in place.
                ViewModel.Do(x => e.DisplayText = x.GetDisplayName(gridRecord));
            }
        }
    }
}
