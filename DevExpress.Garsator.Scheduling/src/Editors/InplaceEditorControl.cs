/*
 * Shows an in-place editor for an appointment view model placed in its Content, and ends editing
 * from the keyboard or when focus is lost. Setting Content updates the read-only EditorViewModel,
 * whose change handler subscribes to the model's IsActiveChanged, toggles Visibility and focuses
 * the inner text editor when shown. Enter commits and Escape rolls back; both then run the close
 * command and clear EditorViewModel, which collapses the control. Focus leaving while the model is
 * active also commits, unless focus moves into a context menu or bar popup anchored inside this
 * editor.
 */
using System;
using System.Linq;

namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Garsator.Bars.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Bars;
    using DevExpress.Garsator.Core;
    using DevExpress.Mvvm.UI.Native;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DevExpress.Mvvm.UI;

    public abstract class InplaceEditorControl : ContentControl {
        public static readonly DependencyProperty EditorViewModelProperty;
        static readonly DependencyPropertyKey EditorViewModelPropertyKey;

        public const string EditorName = "PART_Editor";
        
        public AppointmentInplaceEditorViewModel EditorViewModel {
            get { return (AppointmentInplaceEditorViewModel)GetValue(EditorViewModelProperty); }
            private set { SetValue(EditorViewModelPropertyKey, value); }
        }

        /// <summary>
        /// Set while focus is moving into a menu or popup anchored in this editor, so that the
        /// focus-within loss that follows does not commit.
        /// </summary>
        bool hasContextMenu;

        public static InplaceEditorControl GetInplaceEditor(DependencyObject obj) {
            return (InplaceEditorControl)obj.GetValue(InplaceEditorProperty);
        }

        public static void SetInplaceEditor(DependencyObject obj, InplaceEditorControl value) {
            obj.SetValue(InplaceEditorProperty, value);
        }

        /// <summary>
        /// The value is inherited down the element tree, so any descendant can reach its enclosing
        /// editor through GetInplaceEditor; the constructor sets it on the editor itself.
        /// </summary>
        public static readonly DependencyProperty InplaceEditorProperty =
            DependencyProperty.RegisterAttached("InplaceEditor", typeof(InplaceEditorControl), typeof(InplaceEditorControl), 
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        static InplaceEditorControl() {
            // The control starts collapsed and is shown only when an active view model arrives or
            // the current model turns active.
            DependencyPropertyRegistrator<InplaceEditorControl>.New()
                .OverrideDefaultStyleKey()
                .OverrideMetadata(UIElement.VisibilityProperty, Visibility.Collapsed)
                .RegisterReadOnly(x => x.EditorViewModel, out EditorViewModelPropertyKey, out EditorViewModelProperty, null, 
                    (x, oldValue, newValue) => x.OnEditorViewModelChanged(oldValue, newValue));
        }

        protected InplaceEditorControl() {
            // Focusing also runs on Loaded, because until the template is applied the named
            // TextEdit may not be found and FocusAndSelectAll does nothing.
            Loaded += OnLoaded;
            SetInplaceEditor(this, this);
        }

        protected override void OnContentChanged(object oldContent, object newContent) {
            base.OnContentChanged(oldContent, newContent);

            // Any content that is not an AppointmentInplaceEditorViewModel, including null, clears
            // EditorViewModel and so hides the control.
            EditorViewModel = newContent as AppointmentInplaceEditorViewModel;
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            switch(e.Key) {
                case Key.Enter:
                    CommitChanges();
                    e.Handled = true;
                    break;
                case Key.Escape:
                    RollbackChanges();
                    e.Handled = true;
                    break;
            }
        }

        protected virtual void CommitChanges() {
            if(EditorViewModel == null)
                return;

            EditorViewModel.CommitCommand.Execute(null);
            // Closing clears EditorViewModel, so a second Enter or a later focus loss finds no
            // model and does nothing.
            CloseEditor();
        }

        protected virtual void RollbackChanges() {
            if(EditorViewModel == null)
                return;
            EditorViewModel.RollbackCommand.Execute(null);
            CloseEditor();
        }

        protected virtual void CloseEditor() {
            if(EditorViewModel == null)
                return;
            EditorViewModel.CloseCommand.Execute(null);
            // Setting the property to null unsubscribes from the old model and collapses the
            // control through OnEditorViewModelChanged.
            ClearEditorViewModel();
        }


        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e) {
            base.OnPreviewLostKeyboardFocus(e);
            UIElement placementTarget = GetPlacementFromNewFocus(e.NewFocus);

            // The commit is held back only when the menu or popup is anchored to an element whose
            // nearest InplaceEditorControl, as found by TreeHelper.GetParent, is this editor;
            // focus moving anywhere else leaves the flag false.
            if (placementTarget != null && DevExpress.Garsator.Bars.Native.TreeHelper.GetParent<InplaceEditorControl>(placementTarget, null, true, true) == this) {
                hasContextMenu = true;
                if (hasContextMenu) {
                    // The reset is queued on the dispatcher instead of done here, so the flag
                    // outlives the current focus change and is cleared on a later dispatcher pass.
                    Dispatcher.BeginInvoke((Action)(() => hasContextMenu = false));
                }
            }
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
            base.OnIsKeyboardFocusWithinChanged(e);
            // No model, or an inactive one, means focus changes are ignored, so an inactive model
            // is never committed from here.
            if (EditorViewModel == null || !EditorViewModel.IsActive) return;
            if ((bool)e.NewValue != true && !hasContextMenu) {
                CommitChanges();
            }
        }

        private UIElement GetPlacementFromNewFocus(IInputElement newFocus) {
            if (newFocus == null) return null;
            // A context menu reports its own placement target; any other element is checked for an
            // enclosing bar popup, and null means neither case applies.
            if(newFocus is ContextMenu)
                return ((ContextMenu)newFocus).PlacementTarget;
            BarPopupBase popup = BarManagerHelper.GetPopup(newFocus as DependencyObject);
            if (popup != null)
                return popup.PlacementTarget;
            return null;
        }

        void OnLoaded(object sender, RoutedEventArgs e) {
            FocusAndSelectAll();
        }

        void FocusAndSelectAll() {
            TextEdit inplaceEditor =
                LayoutTreeHelper.GetVisualChildren(this)
                .OfType<TextEdit>()
                .FirstOrDefault(x => x.Name == EditorName);
            if(inplaceEditor == null)
                return;
            inplaceEditor.Focus();
            // The caret is placed after the last character instead of selecting the text; with the
            // text "Meeting" the caret index becomes 7.
            inplaceEditor.CaretIndex = inplaceEditor.Text.Length;
        }


        private void OnEditorViewModelChanged(AppointmentInplaceEditorViewModel oldValue, AppointmentInplaceEditorViewModel newValue) {
            if (oldValue != null)
                oldValue.IsActiveChanged -= OnEditorViewModelIsActiveChanged;
            if (newValue != null) {
                newValue.IsActiveChanged += OnEditorViewModelIsActiveChanged;
                // An inactive new model leaves Visibility unchanged; the control is shown later,
                // through IsActiveChanged.
                if(newValue.IsActive) {
                    Visibility = Visibility.Visible;
                    FocusAndSelectAll();
                }
            }
            else
                this.Visibility = Visibility.Collapsed;
        }

        void OnEditorViewModelIsActiveChanged(object sender, ValueChangedEventArgs<bool> e) {
            // Follows the model's active state directly: true shows and focuses the editor, false
            // collapses it without committing or closing.
            this.Visibility = e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            if (this.Visibility == Visibility.Visible)
                FocusAndSelectAll();
        }

        void ClearEditorViewModel() {
            EditorViewModel = null;
        }
    }
}
