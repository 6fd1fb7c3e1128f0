/*
 * Runs the legacy master-detail editor as a modal dialog and reports whether it was confirmed with
 * OK. Run builds a MasterDetailViewModel over a new presenter for the given model and context,
 * makes OK/Cancel commands whose apply handler calls the view model's Apply, and shows the dialog
 * through a dialog service loaded from a theme template. The dialog appears only when that
 * template is found and an owner window is available on the UI thread; otherwise the action never
 * runs and Run returns false. The service is attached to the owner window only while the dialog is
 * shown.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.DataAccess.Native;
using DevExpress.Garsator.DataAccess.Themes;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class LegacyMasterDetailRunner : IMasterDetailRunner {
        readonly LegacyEditorSettings settings;
        readonly IMessageBoxAccessor messageBoxAccessor;

        public LegacyMasterDetailRunner(LegacyEditorSettings settings, IMessageBoxAccessor messageBoxAccessor) {
            this.settings = settings;
            this.messageBoxAccessor = messageBoxAccessor;
        }

        #region IMasterDetailRunner
        bool IMasterDetailRunner.Run(MasterDetailModel model, MasterDetailRunnerContext context) {
            var viewModel = MasterDetailViewModel.Create(messageBoxAccessor, settings, false);
            // Any call the presenter makes through this callback fails with NotSupportedException.
            viewModel.Initialize(new MasterDetailPresenter(model, context, _ => { throw new NotSupportedException(); }));
            // The apply handler passes the command's argument to Apply; no handler is given for
            // the second argument.
            var commands = new OkCancelCommandManager().GenerateCommands(e => viewModel.Do(x => x.Apply(e)), null);
            bool result = false;
            // The caption is the localized format with settings.Name inserted. The result is true
            // only when the command returned by ShowDialog is the OK one; Single throws unless
            // exactly one command has the OK id.
            DoWithLegacyMasterDetailDialogService(dialog => result = dialog.ShowDialog(commands, string.Format(DataAccessUILocalizer.GetString(DataAccessUIStringId.MasterDetailEditorWindowCaption), settings.Name), viewModel) == commands.Single(x => Equals(x.Id, MessageResult.OK)));
            return result;
        }
        #endregion IMasterDetailRunner

        void DoWithLegacyMasterDetailDialogService(System.Action<IDialogService> action) {
            // A detached FrameworkElement is used only to run a resource lookup.
            FrameworkElement frameworkElement = new FrameworkElement();
            DataAccessThemeKeyExtension dataAccessThemeKeyExtension = new DataAccessThemeKeyExtension();
            dataAccessThemeKeyExtension.ResourceKey = DataAccessThemeKeys.LegacyMasterDetailEditorDialogServiceTemplate;
            DataTemplate dataTemplate = frameworkElement.TryFindResource(dataAccessThemeKeyExtension) as DataTemplate;
            if (dataTemplate == null)
                return;
            var legacyMasterDetailEditorDialogService = TemplateHelper.LoadFromTemplate<IDialogService>(dataTemplate);
            // Attach and Detach run only when the service is an AttachableObjectBase; with no
            // owner window the action is skipped.
            GetOwner().Do(window => {
                var attachable = legacyMasterDetailEditorDialogService as AttachableObjectBase;
                attachable.Do(x => x.Attach(window));
                action(legacyMasterDetailEditorDialogService);
                attachable.Do(x => x.Detach());
            });
        }
        
        Window GetOwner() {
            // Returns null without an Application or off its dispatcher thread, so the dialog is
            // never shown from a background thread.
            if(System.Windows.Application.Current == null || !System.Windows.Application.Current.Dispatcher.CheckAccess())
                return null;
            // SingleOrDefault yields null when no window is active and throws if more than one is.
            return System.Windows.Application.Current.With(app => app.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive));
        }
    }
}
