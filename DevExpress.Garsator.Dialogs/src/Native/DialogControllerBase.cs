/*
 * Base for the dialog controllers. It keeps the caller's start options (RootFolder,
 * InitialDirectory) and the chosen ResultDirectory, and runs the lifetime of the shell tree model
 * behind an open dialog window. The expected sequence is InitializeShellModel with the window
 * handle, then CloseDialog, then DestroyShellModel. ShellModel and DialogWindowHandle are set by
 * the first step and cleared by the last. Help, closing, closed and new-folder requests go out as
 * events, and help and closing handlers can cancel through their args. Reset restores the option
 * defaults and clears the result.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Native;
using DevExpress.Data.Utils;
using DevExpress.Dialogs.Core;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Dialogs.Core.Navigation;
using DevExpress.Mvvm.Native;
namespace DevExpress.Garsator.Dialogs.Native {
    public abstract class DialogControllerBase {
        public event HelpRequestEventHandler HelpRequest;
        protected virtual string DefaultHelpLink { get { return "https://support.microsoft.com/products/windows/"; } }
        /// <summary>
        /// Handlers get the default link first. If any of them sets Cancel, OnHelpRequested is
        /// skipped.
        /// </summary>
        internal void RequestHelp() {
            HelpRequestEventArgs args = new HelpRequestEventArgs(DefaultHelpLink);
            HelpRequest.Do(x => x(this, args));
            if(!args.Cancel)
                OnHelpRequested(args);
        }
        protected virtual void OnHelpRequested(HelpRequestEventArgs args) {
            SafeProcess.Start(args.HelpLink);
        }

        internal event DialogClosingEventHandler DialogClosing;
        /// <summary>
        /// Returns true when a handler cancelled the close.
        /// </summary>
        private Boolean RaiseDialogClosing(Boolean dialogResult) {
            DialogClosingEventArgs args = new DialogClosingEventArgs(dialogResult);
            DialogClosing.Do(x => x(this, args));
            return args.Cancel;
        }
        internal event DialogClosedEventHandler DialogClosed;
        private void RaiseDialogClosed(Boolean dialogResult) {
            DialogClosed.Do(x => x(this, new DialogClosedEventArgs(dialogResult)));
        }

        internal event MakeNewFolderRequestEventHandler MakeNewFolderRequested;
        private void RaiseMakeNewFolderRequested(NewFolderContext renameContext, NewFolderInfo folderInfo) {
            MakeNewFolderRequested.Do(x => x(this, new MakeNewFolderRequestEventArgs(renameContext, folderInfo)));
        }
        internal void MakeNewFolder(NewFolderContext renameContext, NewFolderInfo folderInfo) {
            RaiseMakeNewFolderRequested(renameContext, folderInfo);
        }

        [DefaultValue(Environment.SpecialFolder.Desktop)]
        public Environment.SpecialFolder RootFolder { get; set; }
        [DefaultValue("")]
        public string InitialDirectory { get; set; }

        [DefaultValue("")]
        public string ResultDirectory { get; private set; }

        internal IntPtr DialogWindowHandle { get; private set; }

        internal TreeViewModel ShellModel { get; private set; }

        public IDialogHostBehavior HostBehavior { get; }

        /// <summary>
        /// Reset and CreateHostBehavior are virtual, so subclass overrides already run here, before
        /// the subclass constructor body.
        /// </summary>
        public DialogControllerBase() {
            Reset();
            HostBehavior = CreateHostBehavior();
        }

        protected virtual IDialogHostBehavior CreateHostBehavior() {
            return new DialogHostBehavior<DialogControllerBase>(this);
        }

        public void Reset() {
            ResetProperties();
            ResetResultProperties();
        }
        protected virtual void ResetProperties() {
            InitialDirectory = string.Empty;
            RootFolder = Environment.SpecialFolder.Desktop;
        }
        protected virtual void ResetResultProperties() {
            ResultDirectory = string.Empty;
        }

        /// <summary>
        /// The handle is stored first because InitializeShellModelProperties hands it to the model.
        /// Navigation comes last because it needs the model's root folder.
        /// </summary>
        internal void InitializeShellModel(IntPtr dialogHostHandle) {
            DialogWindowHandle = dialogHostHandle;
            ShellModel = CreateShellModel();
            InitializeShellModelProperties();
            InitializeNavigation();
        }
        TreeViewModel CreateShellModel() {
            return new TreeViewModel();
        }
        internal virtual void InitializeShellModelProperties() {
            ShellModel.MessagesProvider = DialogWindowHandle;
            ShellModel.PlatformNotifier = new Helpers.WPFShellNotifier(DialogWindowHandle);
        }
        /// <summary>
        /// The root folder is added without a message if it cannot be used. InitialDirectory is
        /// tried first, and the previous ResultDirectory only if that fails. Otherwise the first
        /// root folder is used, and First() throws if RootFolders is empty.
        /// </summary>
        void InitializeNavigation() {
            ShellModel.AddFolder(RootFolder, FolderNotExistBehavior.SkipWithoutNotification);
            if(TryNavigateViaDirectory(InitialDirectory) || TryNavigateViaDirectory(ResultDirectory))
                return;
            ShellModel.NavigationController.CurrentFolder = ShellModel.RootFolders.First();
        }
        /// <summary>
        /// Empty or null paths are skipped. The wrong-path message box is turned off during the
        /// attempt, so a bad path fails silently. Success means the controller ended up with a
        /// current folder.
        /// </summary>
        bool TryNavigateViaDirectory(string directory) {
            if(string.IsNullOrEmpty(directory))
                return false;
            ShellModel.NavigationController.ShowWrongPathMessageBox = false;
            ShellModel.NavigationController.SetCurrentPath(directory);
            ShellModel.NavigationController.ShowWrongPathMessageBox = true;
            return ShellModel.NavigationController.CurrentFolder != null;
        }

        /// <summary>
        /// The notifier is disposed before the model. Both fields are then cleared so a later
        /// InitializeShellModel starts fresh.
        /// </summary>
        internal void DestroyShellModel() {
            ShellModel.PlatformNotifier.Dispose();
            ShellModel.Dispose();
            ShellModel = null;
            DialogWindowHandle = IntPtr.Zero;
        }

        /// <summary>
        /// A cancelled close changes nothing. On a true result, ResultDirectory is updated before
        /// DialogClosed is raised, so closed handlers already see it.
        /// </summary>
        internal void CloseDialog(bool dialogResult) {
            if(RaiseDialogClosing(dialogResult)) return;
            if(dialogResult) UpdateResultProperties();
            RaiseDialogClosed(dialogResult);
        }

        protected virtual void UpdateResultProperties() {
            ResultDirectory = ShellModel.NavigationController.QueryCurrentPath();
        }
    }
}
