/*
 * Path editor built on LookUpEdit: it mirrors typed text into PathBoxText and, when the dropdown
 * button is pressed, shows TypedPaths instead of the bound ItemsSource. While that popup is open,
 * new ItemsSource values are held back through UpdateItemsSourceLocker and
 * DefaultButtonPostponedAction, and they are applied once the popup content is destroyed. Arrow
 * keys copy the highlighted item into the text box under FiltrationLocker, so the copy neither
 * refilters nor changes PathBoxText.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Dialogs.Native.Helpers;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Helpers;
    using DevExpress.Garsator.Editors.Popups;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Grid.LookUp;

    public class BreadCrumbPathBox : LookUpEdit {
        public static readonly DependencyProperty PathBoxTextProperty;
        public static readonly DependencyProperty TypedPathsProperty;
        static BreadCrumbPathBox() {
            // The coerce callback on ItemsSource is what lets values arriving during the locked
            // popup be postponed.
            DependencyPropertyRegistrator<BreadCrumbPathBox>.New()
                .OverrideMetadata<object>(LookUpEditBase.ItemsSourceProperty, (d, oldValue, newValue) => d.OnItemsSourceChanged(oldValue, newValue), (d, newValue) => d.CoerceItemsSource(newValue))
                .Register(x => x.PathBoxText, out PathBoxTextProperty, null)
                .Register(x => x.TypedPaths, out TypedPathsProperty, null);
        }
        public string PathBoxText {
            get { return (string)GetValue(PathBoxTextProperty); }
            set { SetValue(PathBoxTextProperty, value); }
        }
        public IEnumerable<string> TypedPaths {
            get { return (IEnumerable<string>)GetValue(TypedPathsProperty); }
            set { SetValue(TypedPathsProperty, value); }
        }
        DialogLocker FiltrationLocker { get; set; }
        DialogLocker UpdateItemsSourceLocker { get; set; }
        DialogPostponedAction<IEnumerable<string>> DefaultButtonPostponedAction { get; set; }
        public BreadCrumbPathBox() {
            FiltrationLocker = new DialogLocker();
            UpdateItemsSourceLocker = new DialogLocker();
            DefaultButtonPostponedAction = new DialogPostponedAction<IEnumerable<string>>(source => {
                UpdateItemsSourceCore(source);
            });
        }
        protected override void OnEditBoxTextChanged(object sender, TextChangedEventArgs e) {
            if(FiltrationLocker.IsLocked)
                return;
            base.OnEditBoxTextChanged(sender, e);
            PathBoxText = EditBox.Text;
        }
        object CoerceItemsSource(object newSource) {
            if(UpdateItemsSourceLocker.IsLocked) {
                // Keeps the current list and saves the incoming one until the lock is released.
                DefaultButtonPostponedAction.Postpone((IEnumerable<string>)newSource);
                return ItemsSource;
            }
            return newSource;
        }
        protected override void OnDefaultButtonClick(object sender, RoutedEventArgs e) {
            // Order matters here. The bound list is saved first, and TypedPaths is applied while
            // still unlocked, because both UpdateItemsSourceCore and the coercion refuse while
            // locked. Only then is the lock taken, before the base handler runs.
            DefaultButtonPostponedAction.Postpone((IEnumerable<string>)ItemsSource);
            UpdateItemsSourceCore(TypedPaths);
            UpdateItemsSourceLocker.Lock();
            base.OnDefaultButtonClick(sender, e);
        }
        protected override void DestroyPopupContent(EditorPopupBase popup) {
            base.DestroyPopupContent(popup);
            // Unlock before running the postponed action, since UpdateItemsSourceCore does nothing
            // while locked; this restores whatever source was postponed.
            UpdateItemsSourceLocker.UnLock();
            DefaultButtonPostponedAction.DoIfPostponed();
            // Errors are cleared unless the value was changed through the popup; focus then moves
            // to the previous element.
            if(!PopupBaseEditHelper.GetIsValueChangedViaPopup(Settings))
                ClearError();
            this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
        }
        protected override void OnPreviewKeyUp(KeyEventArgs e) {
            if(e.Key == Key.Enter)
                this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            if(IsPopupOpen && (e.Key == Key.Up || e.Key == Key.Down))
                UpdateEditorText();
            base.OnPreviewKeyUp(e);
        }
        void UpdateEditorText() {
            // Runs under FiltrationLocker, which OnEditBoxTextChanged checks, so the copied text
            // skips base filtering and PathBoxText. Nothing happens when no item is selected, and
            // the caret goes to the end.
            FiltrationLocker.DoLockedAction(() => {
                var selectedItem = VisualClient.GetSelectedItem();
                if(selectedItem == null)
                    return;
                EditBox.EditValue = selectedItem.ToString();
                EditBox.CaretIndex = EditBox.Text.Length;
            });
        }
        void UpdateItemsSourceCore(IEnumerable<string> source) {
            UpdateItemsSourceLocker.DoIfNotLocked(() =>
                SetCurrentValue(LookUpEditBase.ItemsSourceProperty, source)
            );
        }
    }
}
