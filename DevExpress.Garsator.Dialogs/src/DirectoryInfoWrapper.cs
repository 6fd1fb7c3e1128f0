/*
 * Adapts a System.IO.DirectoryInfo to IFolderInfo. Each member reads or acts on the wrapped
 * DirectoryInfo directly, so changes made through the wrapper reach the file system.
 */
using System.ComponentModel;
using System.IO;
using DevExpress.Mvvm;
namespace DevExpress.Garsator.Dialogs {
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public class DirectoryInfoWrapper : IFolderInfo {
		public static DirectoryInfoWrapper CreateDirectoryInfoWrapper(string fileName) {
			// The name is passed unchanged to the DirectoryInfo constructor and is treated as a
			// directory path.
			return new DirectoryInfoWrapper(new DirectoryInfo(fileName));
		}
		public DirectoryInfo DirectoryInfo { get; private set; }
		string IFileSystemInfo.Name { get { return DirectoryInfo.Name; } }
		/// <summary>
		/// Reports the parent folder's full path, not the folder's own path; the folder's own path
		/// is exposed as IFolderInfo.Path.
		/// </summary>
		string IFileSystemInfo.DirectoryName { get { return DirectoryInfo.Parent.FullName; } }
		bool IFileSystemInfo.Exists { get { return DirectoryInfo.Exists; } }
		System.IO.FileAttributes IFileSystemInfo.Attributes {
			get { return DirectoryInfo.Attributes; }
			// Setting Attributes writes them to the directory on disk.
			set { DirectoryInfo.Attributes = value; }
		}
		string IFolderInfo.Path { get { return DirectoryInfo.FullName; } }
		public DirectoryInfoWrapper(DirectoryInfo fileInfo) {
			this.DirectoryInfo = fileInfo;
		}
		void IFileSystemInfo.Delete() {
			// Calls the non-recursive DirectoryInfo.Delete, which removes only an empty directory.
			DirectoryInfo.Delete();
		}
		void IFileSystemInfo.MoveTo(string destFileName) {
			DirectoryInfo.MoveTo(destFileName);
		}
	}
}
