/*
 * Provides the bottom strip of a folder browser whose template supplies a new-folder button, an
 * accept button and a cancel button. OnApplyTemplate detaches handlers from the previous parts,
 * looks the three buttons up by name and attaches click handlers that raise the matching event.
 * These events and the CanMakeNewFolder switch are reachable only through IDialogNewFolder and
 * IDialogOperationPanel. The new-folder enabled state lives in a read-only dependency property
 * that only the interface setter changes.
 */
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Dialogs.Native {
    [TemplatePart(Name = PART_NewFolderButton, Type = typeof(Button))]
    [TemplatePart(Name = PART_AcceptButton, Type = typeof(Button))]
    [TemplatePart(Name = PART_CancelButton, Type = typeof(Button))]
    public class FolderBrowserBottomPane : Control, IDialogNewFolder, IDialogOperationPanel {
        /// <summary>
        /// ShowNewFolderButton, AcceptButtonName and CancelButtonName are only stored by this
        /// class; its code never reads them.
        /// </summary>
        public static readonly DependencyProperty ShowNewFolderButtonProperty;
        public static readonly DependencyProperty IsNewFolderButtonEnabledProperty;
        const string PART_NewFolderButton = "PART_NewFolderButton";
        const string PART_AcceptButton = "PART_AcceptButton";
        const string PART_CancelButton = "PART_CancelButton";
        /// <summary>
        /// The key is private, so outside code can read and bind to
        /// IsNewFolderButtonEnabledProperty but cannot set it.
        /// </summary>
        private static readonly DependencyPropertyKey IsNewFolderButtonEnabledPropertyKey;

        public static readonly DependencyProperty AcceptButtonNameProperty;
        public static readonly DependencyProperty CancelButtonNameProperty;

        static FolderBrowserBottomPane() {
            // Defaults: the new-folder button is hidden, both names are null, and the new-folder
            // button is disabled until CanMakeNewFolder is set; OverrideDefaultStyleKey makes the
            // control pick up its own default style.
            DependencyPropertyRegistrator<FolderBrowserBottomPane>.New()
                .Register(x => x.ShowNewFolderButton, out ShowNewFolderButtonProperty, false)
                .Register(x => x.AcceptButtonName, out AcceptButtonNameProperty, (string)null)
                .Register(x => x.CancelButtonName, out CancelButtonNameProperty, (string)null)
                .RegisterReadOnly(x => x.IsNewFolderButtonEnabled, out IsNewFolderButtonEnabledPropertyKey, out IsNewFolderButtonEnabledProperty, false)
                .OverrideDefaultStyleKey();
        }
        public bool ShowNewFolderButton {
            get { return (bool)GetValue(ShowNewFolderButtonProperty); }
            set { SetValue(ShowNewFolderButtonProperty, value); }
        }
        public bool IsNewFolderButtonEnabled {
            get { return (bool)GetValue(IsNewFolderButtonEnabledProperty); }
            // The private setter writes through the property key;
            // IDialogNewFolder.CanMakeNewFolder is its only caller.
            private set { SetValue(IsNewFolderButtonEnabledPropertyKey, value); }
        }
        public string AcceptButtonName {
            get { return (string)GetValue(AcceptButtonNameProperty); }
            set { SetValue(AcceptButtonNameProperty, value); }
        }
        public string CancelButtonName {
            get { return (string)GetValue(CancelButtonNameProperty); }
            set { SetValue(CancelButtonNameProperty, value); }
        }
        #region IDialogNewFolder
        private event EventHandler MakeNewFolder;
        event EventHandler IDialogNewFolder.MakeNewFolder { add { MakeNewFolder += value; } remove { MakeNewFolder -= value; } }

        private Button NewFolderButton { get; set; }
        bool IDialogNewFolder.CanMakeNewFolder { set { IsNewFolderButtonEnabled = value; } }
        #endregion
        #region IDialogOperationPanel
        private Button AcceptButton { get; set; }
        private Button CancelButton { get; set; }

        private event EventHandler Accept;
        event EventHandler IDialogOperationPanel.Accept { add { Accept += value; } remove { Accept -= value; } }

        private event EventHandler Cancel;
        event EventHandler IDialogOperationPanel.Cancel { add { Cancel += value; } remove { Cancel -= value; } }
        #endregion

        /// <summary>
        /// Unsubscribing comes first, while the fields still point at the previous template's
        /// buttons, so a re-applied template does not leave old handlers raising events.
        /// </summary>
        public override void OnApplyTemplate() {
            UnsubscribeEvents();
            base.OnApplyTemplate();
            // The as Button cast yields null for a missing part or one of another type.
            NewFolderButton = GetTemplateChild(PART_NewFolderButton) as Button;
            AcceptButton = GetTemplateChild(PART_AcceptButton) as Button;
            CancelButton = GetTemplateChild(PART_CancelButton) as Button;
            SubscribeEvents();
        }
        /// <summary>
        /// Assumes all three parts were found; a template lacking any of them makes this throw
        /// NullReferenceException.
        /// </summary>
        private void SubscribeEvents() {
            NewFolderButton.Click += OnNewFolderButtonClicked;
            AcceptButton.Click += OnAcceptButtonClicked;
            CancelButton.Click += OnCancelButtonClicked;
        }
        private void UnsubscribeEvents() {
            MayBe.Do(NewFolderButton, x => x.Click -= OnNewFolderButtonClicked);
            MayBe.Do(AcceptButton, x => x.Click -= OnAcceptButtonClicked);
            MayBe.Do(CancelButton, x => x.Click -= OnCancelButtonClicked);
        }

        /// <summary>
        /// Each click handler drops the button's RoutedEventArgs and re-raises with this pane as
        /// sender and empty args.
        /// </summary>
        private void OnNewFolderButtonClicked(object sender, RoutedEventArgs e) {
            MakeNewFolder?.Invoke(this, EventArgs.Empty);
        }

        private void OnAcceptButtonClicked(object sender, RoutedEventArgs e) {
            Accept?.Invoke(this, EventArgs.Empty);
        }

        private void OnCancelButtonClicked(object sender, RoutedEventArgs e) {
            Cancel?.Invoke(this, EventArgs.Empty);
        }

    }
}
