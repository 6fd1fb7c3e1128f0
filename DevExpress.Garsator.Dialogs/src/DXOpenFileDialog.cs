/*
 * Open-file dialog built on DXFileDialog that adds a mode and multi-selection on an
 * OpenFileDialogController, plus read-only options. The fallback copies every setting into a
 * Windows Forms OpenFileDialog. The Safe file-name properties return names passed through
 * ItemsHelper.RemoveSensitivePathInformation.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.Dialogs.Core.Base.Helpers;
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Garsator.Dialogs.Native;
using SWF = System.Windows.Forms;
namespace DevExpress.Garsator.Dialogs {
	public class DXOpenFileDialog : DXFileDialog, IOpenFileDialog {
		public OpenFileDialogMode OpenFileDialogMode {
			// The cast holds because CreateFileDialogController returns an
			// OpenFileDialogController.
			get { return OpenFileDialogController.OpenFileDialogMode; }
			set { OpenFileDialogController.OpenFileDialogMode = value; }
		}
		public bool Multiselect {
			get { return FileDialogController.Multiselect; }
			set { FileDialogController.Multiselect = value; }
		}
		/// <summary>
		/// ReadOnlyChecked and ShowReadOnly are not passed to the controller; the shown code uses
		/// them only in the Windows Forms fallback.
		/// </summary>
		public bool ReadOnlyChecked { get; set; }
		public bool ShowReadOnly { get; set; }
		OpenFileDialogController OpenFileDialogController {
			get { return (OpenFileDialogController)FileDialogController; }
		}
		protected override FileDialogController CreateFileDialogController() {
			return new OpenFileDialogController();
		}
		public override void Reset() {
			// The base Reset runs first so the controller and filter state are reset before the
			// read-only options are cleared.
			base.Reset();
			ReadOnlyChecked = false;
			ShowReadOnly = false;
		}
		protected override string GetDefaultTitle() {
			return DialogsLocalizer.GetString(DialogsStringId.LabelCaption_OpenFile);
		}
		protected override bool ShowDefaultCommonDialog(System.IntPtr hwndOwner) {
			// FilterIndex is read through its getter, which returns the controller's converted
			// index, not the raw value last assigned.
			SWF.OpenFileDialog openFileDialog = new SWF.OpenFileDialog {
				ValidateNames = ValidateNames,
				Title = Title,
				SupportMultiDottedExtensions = SupportMultiDottedExtensions,
				ShowHelp = ShowHelp,
				RestoreDirectory = RestoreDirectory,
				InitialDirectory = InitialDirectory,
				FilterIndex = FilterIndex,
				Filter = Filter,
				AutoUpgradeEnabled = AutoUpgradeEnabled,
				DereferenceLinks = DereferenceLinks,
				DefaultExt = DefaultExt,
				CheckPathExists = CheckPathExists,
				CheckFileExists = CheckFileExists,
				AddExtension = AddExtension,
				FileName = FileName,
				Multiselect = Multiselect,
				ReadOnlyChecked = ReadOnlyChecked,
				ShowReadOnly = ShowReadOnly,
			};
			return PlatformHelper.ConvertFromDialogResult(openFileDialog.ShowDialog(new Win32WindowWrapper(hwndOwner)));
		}
		#region IOpenFileDialog members
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		string IOpenFileDialog.SafeFileName {
			get {
				// A null or empty FileName yields an empty string; otherwise the name is passed
				// through RemoveSensitivePathInformation.
				if(!string.IsNullOrEmpty(FileName))
					return ItemsHelper.RemoveSensitivePathInformation(FileName);
				return string.Empty;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		string[] IOpenFileDialog.SafeFileNames {
			get {
				// A null FileNames yields the shared empty array; otherwise each name is processed
				// as in SafeFileName.
				if(FileNames != null)
					return FileNames.Select(x => ItemsHelper.RemoveSensitivePathInformation(x)).ToArray();
				return EmptyArray<string>.Instance;
			}
		}
		#endregion
	}
}
