/*
 * Behavior that hands its ExpressionEditorControl to the bound Applier when attached, letting a
 * view model's applier later act on that control.
 */
using System.Windows;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
using DevExpress.Garsator.ExpressionEditor;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ExpressionStringApplier : Behavior<ExpressionEditorControl> {
        public static readonly DependencyProperty ApplierProperty;

        static ExpressionStringApplier() {
            DependencyPropertyRegistrator<ExpressionStringApplier>.New()
                .Register(d => d.Applier, out ApplierProperty, default(IEditorApplier<ExpressionEditorControl>));
        }

        public IEditorApplier<ExpressionEditorControl> Applier { get { return (IEditorApplier<ExpressionEditorControl>)GetValue(ApplierProperty); } set { SetValue(ApplierProperty, value); } }

        /// <summary>
        /// The connection happens only here: if Applier is still null at attach time, setting it
        /// later connects nothing. Do skips a null AssociatedObject.
        /// </summary>
        protected override void OnAttached() {
            base.OnAttached();
            if (Applier == null)
                return;
            AssociatedObject.Do(x => Applier.Connect(x));
        }
    }
}
