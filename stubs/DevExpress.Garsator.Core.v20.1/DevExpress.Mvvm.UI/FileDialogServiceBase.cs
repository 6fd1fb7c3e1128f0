// Stand-in for the MVVM helpers' file dialog service base (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.CommonDialogs;
namespace DevExpress.Mvvm.UI {
    public abstract class FileDialogServiceBase : DependencyObject {
        public static readonly DependencyProperty CheckFileExistsProperty = DependencyProperty.Register("CheckFileExists", typeof(bool), typeof(FileDialogServiceBase), new PropertyMetadata(false));
        public string InitialDirectory { get; set; }
        protected virtual IFileDialog CreateFileDialogAdapter() {
            return default;
        }
        protected virtual void InitFileDialog() {
        }
        protected virtual List<object> GetFileInfos() {
            return default;
        }
        protected IFileDialog GetFileDialog() {
            return default;
        }
        protected IEnumerable<object> GetFiles() {
            return default;
        }
        /// <summary>
        /// Returns false without showing a dialog, where the library shows it and returns the
        /// user's choice.
        /// </summary>
        protected bool Show(Action<CancelEventArgs> fileOK) {
            return default;
        }
    }
}
