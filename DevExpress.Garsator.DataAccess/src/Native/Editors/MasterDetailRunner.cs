/*
 * Supplies the dialog-specific hooks of MasterDetailRunnerBase for the master-detail editor. The
 * view is a MasterDetailViewModel, and legacy settings are delegated to a
 * LegacyMasterDetailRunner. Show wraps the view in an OK/Cancel dialog whose OK command calls the
 * view model's Apply with the command's CancelEventArgs, so Apply can veto closing by setting
 * Cancel. Close and Show act only when the view is an IMasterDetailEditorViewModel.
 */
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailRunner : MasterDetailRunnerBase {
		readonly IMasterDetailDialogAccessor masterDetailDialogAccessor;
		readonly IMessageBoxAccessor messageBoxAccessor;
		readonly bool useLegacyMasterDetailEditor;


		public MasterDetailRunner(IMasterDetailDialogAccessor masterDetailDialogAccessor, IMessageBoxAccessor messageBoxAccessor, bool useLegacyMasterDetailEditor) {
			this.masterDetailDialogAccessor = masterDetailDialogAccessor;
			this.messageBoxAccessor = messageBoxAccessor;
			this.useLegacyMasterDetailEditor = useLegacyMasterDetailEditor;
		}

		/// <summary>
		/// The as-cast plus Do makes this a no-op for views of any other type.
		/// </summary>
		protected override void Close(IMasterDetailView view) {
			(view as IMasterDetailEditorViewModel).Do(x => x.Close());
		}

		protected override IMasterDetailRunner CreateSub(LegacyEditorSettings settings) {
			return new LegacyMasterDetailRunner(settings, messageBoxAccessor);
		}

		protected override IMasterDetailView CreateView() {
			// The legacy flag given to the constructor is passed into every view this runner
			// creates.
			return MasterDetailViewModel.Create(messageBoxAccessor, useLegacyMasterDetailEditor);
		}

		protected override void Show(IMasterDetailView view) {
			// The OK handler forwards its CancelEventArgs to Apply, which sets Cancel when an
			// error or declined warning was reported; the cancel handler is null.
			var commands = new OkCancelCommandManager().GenerateCommands(e => (view as IMasterDetailEditorViewModel).Do(x => { x.Apply(e); }), null);
			this.masterDetailDialogAccessor.DoWithService(dialog => dialog.ShowDialog(commands, DataAccessUILocalizer.GetString(DataAccessUIStringId.MasterDetailEditorTitle), view));
		}
	}
}
