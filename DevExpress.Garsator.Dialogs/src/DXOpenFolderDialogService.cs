/*
 * Folder-selection service built on the file-dialog service base. It shows a DXOpenFileDialog
 * switched to Folders mode and returns each selected name as a DirectoryInfoWrapper.
 * CheckFileExists defaults to true for this service, and Multiselect is a dependency property that
 * defaults to false. Folder returns the first result; Folders returns them all as IFolderInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Utils.CommonDialogs;
namespace DevExpress.Garsator.Dialogs {
	public class DXOpenFolderDialogService : FileDialogServiceBase, IOpenFolderDialogService {
		public static readonly DependencyProperty MultiselectProperty;
		static DXOpenFolderDialogService() {
			// Overrides the inherited CheckFileExists default to true for this service only, then
			// registers Multiselect with a default of false.
			DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<DXOpenFolderDialogService>.New()
				.OverrideMetadata(FileDialogServiceBase.CheckFileExistsProperty, true)
				.Register(x => x.Multiselect, out MultiselectProperty, false);
		}
		public bool Multiselect {
			get { return (bool)GetValue(MultiselectProperty); }
			set { SetValue(MultiselectProperty, value); }
		}
		/// <summary>
		/// FirstOrDefault gives null when nothing was selected.
		/// </summary>
		IFolderInfo IOpenFolderDialogService.Folder { get { return (IFolderInfo)GetFiles().FirstOrDefault(); } }
		IEnumerable<IFolderInfo> IOpenFolderDialogService.Folders { get { return GetFiles()?.Cast<IFolderInfo>(); } }
		DXOpenFileDialog OpenFileDialog { get { return (DXOpenFileDialog)GetFileDialog(); } }
		protected override IFileDialog CreateFileDialogAdapter() {
			return new DXOpenFileDialog();
		}
		protected override System.Collections.Generic.List<object> GetFileInfos() {
			// Every selected name is wrapped as a DirectoryInfoWrapper, so each result satisfies
			// the casts to IFolderInfo made by Folder and Folders.
			List<object> fileInfos = new List<object>();
			foreach(string fileName in this.OpenFileDialog.FileNames) 
				fileInfos.Add(Dialogs.DirectoryInfoWrapper.CreateDirectoryInfoWrapper(fileName));
			return fileInfos;
		}
		protected override void InitFileDialog() {
			// Each show forces Folders mode and copies the current Multiselect value onto the
			// dialog.
			OpenFileDialog.OpenFileDialogMode = OpenFileDialogMode.Folders;
			OpenFileDialog.Multiselect = Multiselect;
		}
		bool IOpenDialogServiceBase.ShowDialog(Action<System.ComponentModel.CancelEventArgs> fileOK, string directoryName) {
			// A null directoryName keeps the existing InitialDirectory; any other value replaces
			// it before the dialog is shown.
			if(directoryName != null)
				InitialDirectory = directoryName;
			bool result = Show(fileOK);
			return result;
		}
	}
}
