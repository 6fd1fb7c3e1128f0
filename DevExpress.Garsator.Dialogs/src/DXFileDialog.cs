/*
 * Exposes file-dialog settings, most of which are plain pass-throughs to the FileDialogController
 * created by the base constructor. The filter string and the two flags that affect parsing are
 * kept locally, and changing any of them re-parses the filter into the controller's Filters.
 * Custom places are exposed twice: once as a list of Microsoft.Win32 places and once as the
 * common-dialog collection. Each edit to either view is converted and mirrored into the other at
 * the same index. Reset runs from the constructor and replaces both collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Dialogs.Core.Base.Helpers;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.CommonDialogs.Internal;
using DevExpress.Garsator.Dialogs.Native;
namespace DevExpress.Garsator.Dialogs {
	public abstract class DXFileDialog : DXCommonDialog, IFileDialog {
		bool appendExtensionsToFilterDescriptions;
		string filter;
		int filterIndex;
		bool supportMultiDottedExtensions;
		/// <summary>
		/// Backs CustomPlaces. It is linked to independentCollectionWrapper in Reset; each writes
		/// into the other's raw inner list, so a mirrored edit does not trigger a mirror back.
		/// </summary>
		PlatformCollectionWrapper customPlacesCore;
		IndependentCollectionWrapper independentCollectionWrapper;
		public event CancelEventHandler FileOk;
		void OnFileOk(object sender, CancelEventArgs e) {
			if(FileOk != null)
				FileOk(this, e);
		}
		public bool AppendExtensionsToFilterDescriptions {
			get { return appendExtensionsToFilterDescriptions; }
			// Re-parses the current filter with the new flag but leaves the controller's
			// FilterIndex as it is.
			set {
				if(appendExtensionsToFilterDescriptions == value)
					return;
				appendExtensionsToFilterDescriptions = value;
				FileDialogController.Filters = ItemsHelper.ParseFilterString(filter, SupportMultiDottedExtensions, AppendExtensionsToFilterDescriptions);
			}
		}
		public string Filter {
			get { return filter; }
			set {
				// Skipping an equal value avoids a re-parse that would also reset the controller's
				// FilterIndex from the cached value.
				if(filter == value)
					return;
				filter = value;
				FileDialogController.Filters = ItemsHelper.ParseFilterString(filter, SupportMultiDottedExtensions, AppendExtensionsToFilterDescriptions);
				// The cached public index is converted against the new number of parsed filters,
				// so the index the caller set carries over to the new filter list.
				FileDialogController.FilterIndex = ItemsHelper.ConvertToSelectedFilterIndex(FileDialogController.Filters.Length, FilterIndex);
			}
		}
		public int FilterIndex {
			get {
				// Reads the controller's current index back, so a filter chosen inside the dialog
				// is reported here and also overwrites the cached value that the Filter setter
				// reuses.
				filterIndex = ItemsHelper.ConvertFromSelectedFilterIndex(FileDialogController.FilterIndex);
				return filterIndex;
			}
			set {
				// Ignored while Filter is null. Reset sets Filter to an empty string, so this only
				// happens after Filter has been set to null explicitly.
				if(Filter == null)
					return;
				filterIndex = value;
				FileDialogController.FilterIndex = ItemsHelper.ConvertToSelectedFilterIndex(FileDialogController.Filters.Length, value);
			}
		}
		[DefaultValue(false)]
		public bool SupportMultiDottedExtensions {
			get { return supportMultiDottedExtensions; }
			set {
				if(supportMultiDottedExtensions == value)
					return;
				supportMultiDottedExtensions = value;
				FileDialogController.Filters = ItemsHelper.ParseFilterString(filter, SupportMultiDottedExtensions, AppendExtensionsToFilterDescriptions);
			}
		}
		public bool CheckFileExists {
			get { return FileDialogController.CheckFileExists; }
			set { FileDialogController.CheckFileExists = value; }
		}
		public bool CheckPathExists {
			get { return FileDialogController.CheckPathExists; }
			set { FileDialogController.CheckPathExists = value; }
		}
		public bool AddExtension {
			get { return FileDialogController.AddExtension; }
			set { FileDialogController.AddExtension = value; }
		}
		public bool DereferenceLinks {
			get { return FileDialogController.DereferenceLinks; }
			set { FileDialogController.DereferenceLinks = value; }
		}
		public string InitialDirectory {
			get { return FileDialogController.InitialDirectory; }
			set { FileDialogController.InitialDirectory = value; }
		}
		public bool RestoreDirectory {
			get { return FileDialogController.RestoreDirectory; }
			set { FileDialogController.RestoreDirectory = value; }
		}
		public bool ValidateNames {
			get { return FileDialogController.ValidateNames; }
			set { FileDialogController.ValidateNames = value; }
		}
		public string FileName {
			get { return FileDialogController.FileName; }
			set { FileDialogController.FileName = value; }
		}
		public string[] FileNames {
			get { return FileDialogController.FileNames; }
			set { FileDialogController.FileNames = value; }
		}
		public string DefaultExt {
			get { return FileDialogController.DefaultExt; }
			set { FileDialogController.DefaultExt = value; }
		}
		[DefaultValue(false)]
		public bool ShowHelp {
			get { return FileDialogController.ShowHelp; }
			set { FileDialogController.ShowHelp = value; }
		}
		protected FileDialogController FileDialogController {
			get { return (FileDialogController)DialogController; }
		}
		public DXFileDialog() {
			// The cast in FileDialogController is valid here because the base constructor has
			// already called CreateDialogController, which returns CreateFileDialogController's
			// result.
			FileDialogController.FileOk += OnFileOk;
			Reset();
		}
		protected abstract FileDialogController CreateFileDialogController();
		protected abstract string GetDefaultTitle();
		protected sealed override DialogControllerBase CreateDialogController() {
			return CreateFileDialogController();
		}
		public override void Reset() {
			// The controller is reset first, then the local settings are reassigned through their
			// setters, so the controller's Filters and FilterIndex are rebuilt from the reset
			// values. Filter is assigned after the two parsing flags, so its parse uses the reset
			// flags.
			FileDialogController.Reset();
			Title = string.Empty;
			SupportMultiDottedExtensions = false;
			ShowHelp = false;
			AppendExtensionsToFilterDescriptions = true;
			Filter = string.Empty;
			AutoUpgradeEnabled = true;
			// Both collections are replaced, so a list obtained from CustomPlaces before Reset is
			// no longer linked to the dialog. Each wrapper is handed the other's inner list to
			// mirror into.
			customPlacesCore = new PlatformCollectionWrapper();
			independentCollectionWrapper = new IndependentCollectionWrapper();
			customPlacesCore.Initialize(independentCollectionWrapper.ItemsCore);
			independentCollectionWrapper.Initialize(customPlacesCore.ItemsCore);
		}
		protected override IDialogHost CreateDialogHost(System.IntPtr hwndOwner) {
			FileDialogWindow window = new FileDialogWindow() {
				Title = string.IsNullOrEmpty(Title) ? GetDefaultTitle() : Title,
				WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
				WindowStyle = System.Windows.WindowStyle.ToolWindow,
				ShowInTaskbar = false
			};
			PlatformHelper.UpdateByOwner(window, hwndOwner);
			return window;
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public System.Collections.Generic.IList<Microsoft.Win32.FileDialogCustomPlace> CustomPlaces {
			get { return customPlacesCore; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
		public bool AutoUpgradeEnabled { get; set; }
		[DefaultValue("")]
		public string Title { get; set; }
		FileDialogCustomPlacesCollection IFileDialog.CustomPlaces { get { return independentCollectionWrapper; } }
	}
	/// <summary>
	/// Microsoft.Win32 view of the custom places. Every insert, set, remove or clear is applied
	/// here first and then repeated at the same index in the linked list, with items converted to
	/// the common-dialog type. Initialize must run before any edit.
	/// </summary>
	class PlatformCollectionWrapper : Collection<Microsoft.Win32.FileDialogCustomPlace> {
		IList<FileDialogCustomPlace> independentCollection;
		public void Initialize(IList<FileDialogCustomPlace> independentCollection) {
			this.independentCollection = independentCollection;
		}
		public IList<Microsoft.Win32.FileDialogCustomPlace> ItemsCore { get { return Items; } }
		protected override void ClearItems() {
			base.ClearItems();
			independentCollection.Clear();
		}
		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			independentCollection.RemoveAt(index);
		}
		protected override void InsertItem(int index, Microsoft.Win32.FileDialogCustomPlace item) {
			base.InsertItem(index, item);
			independentCollection.Insert(index, Convert(item));
		}
		protected override void SetItem(int index, Microsoft.Win32.FileDialogCustomPlace item) {
			base.SetItem(index, item);
			independentCollection[index] = Convert(item);
		}
		FileDialogCustomPlace Convert(Microsoft.Win32.FileDialogCustomPlace item) {
			// A non-empty known-folder GUID takes precedence over Path; only when the GUID is
			// empty is the place rebuilt from its path.
			if(item.KnownFolder != Guid.Empty)
				return new FileDialogCustomPlace(item.KnownFolder);
			return new FileDialogCustomPlace(item.Path);
		}
	}
	/// <summary>
	/// Common-dialog view of the custom places. It mirrors each edit into the Microsoft.Win32 inner
	/// list, using the same index and the same GUID-over-path rule.
	/// </summary>
	class IndependentCollectionWrapper : FileDialogCustomPlacesCollection {
		IList<Microsoft.Win32.FileDialogCustomPlace> nativeDialogCollection;
		public void Initialize(IList<Microsoft.Win32.FileDialogCustomPlace> nativeDialogCollection) {
			this.nativeDialogCollection = nativeDialogCollection;
		}
		public IList<FileDialogCustomPlace> ItemsCore { get { return Items; } }
		protected override void ClearItems() {
			base.ClearItems();
			nativeDialogCollection.Clear();
		}
		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			nativeDialogCollection.RemoveAt(index);
		}
		protected override void InsertItem(int index, FileDialogCustomPlace item) {
			base.InsertItem(index, item);
			nativeDialogCollection.Insert(index, Convert(item));
		}
		protected override void SetItem(int index, FileDialogCustomPlace item) {
			base.SetItem(index, item);
			nativeDialogCollection[index] = Convert(item);
		}
		Microsoft.Win32.FileDialogCustomPlace Convert(FileDialogCustomPlace item) {
			if(item.KnownFolderGuid != Guid.Empty)
				return new Microsoft.Win32.FileDialogCustomPlace(item.KnownFolderGuid);
			return new Microsoft.Win32.FileDialogCustomPlace(item.Path);
		}
	}
}
