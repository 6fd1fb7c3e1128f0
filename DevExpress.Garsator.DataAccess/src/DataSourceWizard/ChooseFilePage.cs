/*
 * View model for the wizard page where the user picks an Excel or CSV file and, when asked, types
 * its password. SelectFile runs the injected open-file dialog and stores the chosen path in
 * FileName, and each FileName change runs RaiseChanged, which fires Changed for the presenter. The
 * presenter reads and writes the path through the interface property and calls ShowPasswordForm,
 * which shows the password dialog and returns what was entered.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Utils.IoC;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	[POCOViewModel]
	public class ChooseFilePage : WizardPageBase, IChooseFilePageView {
		readonly IOpenFileDialogAccessor openFileDialogAccessor;
		readonly IPasswordDialogAccessor passwordDialogAccessor;
		public event EventHandler Changed;

		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizardChooseFilePageDescription); } }

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual string FileName { get; set; }
		[Dependency]
		protected UrlResolver UrlResolver { get; set; }

		public ChooseFilePage(IOpenFileDialogAccessor openFileDialogAccessor, IPasswordDialogAccessor passwordDialogAccessor) {
			this.openFileDialogAccessor = openFileDialogAccessor;
			this.passwordDialogAccessor = passwordDialogAccessor;
		}
		public void SelectFile() {
			openFileDialogAccessor.DoWithService(dialog => {
				dialog.Filter = FileNameFilterStrings.ExcelCsv;
				if(dialog.ShowDialog()) {
					string path;
					// The path is rebuilt from directory and name; the injected UrlResolver turns
					// it into a relative path when it can, otherwise the full path is kept.
					string fullPath = Path.Combine(dialog.File.DirectoryName, dialog.File.Name);
					FileName = UrlResolver.TryGetRelativePath(fullPath, out path) ? path : fullPath;
				}
			});
		}
		string IChooseFilePageView.FileName {
			// A null FileName is reported as an empty string, so the presenter never receives
			// null.
			get { return FileName ?? string.Empty; }
			set { FileName = value; }
		}
		bool IChooseFilePageView.ShowPasswordForm(string caption, string fileName, out FileInfo fileInfo) {
			PasswordRequestViewModel passwordRequestViewModel = new PasswordRequestViewModel {
				FileName = fileName,
				JustificationText = caption
			};
			bool dialogResult = false;
			passwordDialogAccessor.DoWithService(dialog => {
				var commands = UICommand.GenerateFromMessageButton(MessageButton.OK, new DefaultMessageButtonLocalizer());
				var OKCommand = commands.First();
				// When the view model flags an error, pressing OK cancels the close once and
				// clears the flag, so the dialog stays open to show it and the next OK closes it.
				OKCommand.Command = new DelegateCommand<CancelEventArgs>((e => {
					e.Cancel = passwordRequestViewModel.IsError;
					passwordRequestViewModel.IsError = false;
				}));
				var command = dialog.ShowDialog(commands, DataAccessUILocalizer.GetString(DataAccessUIStringId.PasswordRequestCaption), passwordRequestViewModel);
				// Only the OK command counts as success; any other returned command leaves
				// dialogResult false.
				dialogResult = command == OKCommand;
			});
			// fileInfo is filled from the view model whatever the dialog result was.
			fileInfo = new FileInfo {
				FileName = passwordRequestViewModel.FileName,
				Password = passwordRequestViewModel.Password,
				SavePassword = passwordRequestViewModel.SavePassword
			};
			return dialogResult;
		}
		protected void RaiseChanged() {
			Changed.Do(x => x(this, EventArgs.Empty));
		}
	}
}
