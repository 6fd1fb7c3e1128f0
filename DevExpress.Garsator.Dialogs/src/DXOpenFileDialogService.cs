/*
 * Open-file dialog service that uses DXOpenFileDialog and adds an OpenFileDialogMode dependency
 * property, which is pushed to the dialog on each initialization. In Files mode results come from
 * the base service; in any other mode each selected name is wrapped as a directory.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Mvvm.UI;
using DevExpress.Utils.CommonDialogs;
namespace DevExpress.Garsator.Dialogs {
	public class DXOpenFileDialogService : OpenFileDialogService {
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly DependencyProperty OpenFileDialogModeProperty;
		static DXOpenFileDialogService() {
			// Registers OpenFileDialogMode with a default of Files, so the service behaves like a
			// plain open-file service unless the mode is changed.
			DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<DXOpenFileDialogService>.New()
				.Register(x => x.OpenFileDialogMode, out OpenFileDialogModeProperty, OpenFileDialogMode.Files);
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public OpenFileDialogMode OpenFileDialogMode {
			get { return (OpenFileDialogMode)GetValue(OpenFileDialogModeProperty); }
			set { SetValue(OpenFileDialogModeProperty, value); }
		}
		DXOpenFileDialog OpenFileDialog { get { return (DXOpenFileDialog)GetFileDialog(); } }
		protected override IFileDialog CreateFileDialogAdapter() {
			return new DXOpenFileDialog();
		}
		protected override void InitFileDialog() {
			base.InitFileDialog();
			// This runs after the base initialization, so the mode bound on the service at show
			// time is applied to the dialog.
			OpenFileDialog.OpenFileDialogMode = OpenFileDialogMode;
		}
		protected override System.Collections.Generic.List<object> GetFileInfos() {
			if(OpenFileDialogMode == OpenFileDialogMode.Files)
				return base.GetFileInfos();
			List<object> fileInfos = new List<object>();
			// Non-Files modes wrap every selected name with
			// FileInfoWrapper.CreateDirectoryWrapper, one entry per name in selection order.
			foreach(string fileName in this.OpenFileDialog.FileNames)
				fileInfos.Add(DevExpress.Mvvm.UI.FileInfoWrapper.CreateDirectoryWrapper(fileName));
			return fileInfos;
		}
	}
}
