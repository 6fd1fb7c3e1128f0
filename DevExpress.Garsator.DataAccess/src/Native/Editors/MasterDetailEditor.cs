/*
 * A templated host for a master-detail view, whose XAML content is taken as its View. In the
 * constructor the editor stores itself in an inheritable, read-only attached property. Any element
 * below it in the tree can then find its owning editor through GetEditor. When the template is
 * applied and no View was supplied, a legacy or a diagram view is created according to
 * UseLegacyMasterDetailEditor. Changes to either View or the view model run InitializeView, which
 * hands the view model to the view only once both exist. This means they can be set in any order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    /// <summary>
    /// ContentProperty lets a view written as the element's child in XAML be assigned to View.
    /// </summary>
    [ContentProperty("View")]
    public class MasterDetailEditor : Control {
        public static readonly DependencyProperty MasterDetailEditorViewModelProperty;
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty EditorProperty;
        public static readonly DependencyProperty UseLegacyMasterDetailEditorProperty;

        /// <summary>
        /// Only SetEditor holds this key, so outside code can read the attached Editor value but
        /// never set it.
        /// </summary>
        static readonly DependencyPropertyKey EditorPropertyKey;

        public IMasterDetailEditorViewModel MasterDetailEditorViewModel {
            get { return (IMasterDetailEditorViewModel)GetValue(MasterDetailEditorViewModelProperty); }
            set { SetValue(MasterDetailEditorViewModelProperty, value); }
        }

        public MasterDetailEditorViewBase View {
            get { return (MasterDetailEditorViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public bool UseLegacyMasterDetailEditor {
            get { return (bool)GetValue(UseLegacyMasterDetailEditorProperty); }
            set { SetValue(UseLegacyMasterDetailEditorProperty, value); }
        }

        public static MasterDetailEditor GetEditor(DependencyObject obj) {
            return (MasterDetailEditor)obj.GetValue(EditorProperty);
        }
        static void SetEditor(DependencyObject obj, MasterDetailEditor editor) {
            obj.SetValue(EditorPropertyKey, editor);
        }

        static MasterDetailEditor() {
            DependencyPropertyRegistrator<MasterDetailEditor>.New()
                .Register(d => d.MasterDetailEditorViewModel, out MasterDetailEditorViewModelProperty, null,
                    d => d.InitializeView())
                .Register(d => d.UseLegacyMasterDetailEditor, out UseLegacyMasterDetailEditorProperty, false)
                .Register(d => d.View, out ViewProperty, null,
                    d => d.InitializeView())
                .RegisterAttachedReadOnly(d => GetEditor(d), out EditorPropertyKey, out EditorProperty, (MasterDetailEditor)null, FrameworkPropertyMetadataOptions.Inherits)
                .OverrideDefaultStyleKey();
        }
        public MasterDetailEditor() {
            // Setting the attached property on the editor itself starts the inheritance chain.
            SetEditor(this, this);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // A CurrentWindowService is attached to this control's behaviors each time the
            // template is applied.
            Interaction.GetBehaviors(this).Add(new CurrentWindowService());
            // UseLegacyMasterDetailEditor is read only here. Changing it after a View exists does
            // not replace that view. Assigning View here raises its change callback, which runs
            // InitializeView.
            if(View == null)
                View = UseLegacyMasterDetailEditor ? (MasterDetailEditorViewBase)new LegacyMasterDetailEditorView() : new DiagramMasterDetailEditorView();
        }
        /// <summary>
        /// Runs from both property callbacks. With either value still null it returns, and the
        /// later assignment finishes the job.
        /// </summary>
        void InitializeView() {
            if(View == null || MasterDetailEditorViewModel == null)
                return;
            View.ViewModel = MasterDetailEditorViewModel;
        }
    }
}
