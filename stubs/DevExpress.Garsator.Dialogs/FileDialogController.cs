// Stand-in for the file dialog controller (absent from the part's sources); it derives from the part's DialogControllerBase, so it cannot live in the stub assembly.
using System.ComponentModel;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Dialogs.Core.View.Behaviors;
namespace DevExpress.Garsator.Dialogs.Native {
    public class FileDialogController : DialogControllerBase {
        public event CancelEventHandler FileOk;
        public IFilterInfo[] Filters { get; set; }
        public int FilterIndex { get; set; }
        public bool CheckFileExists { get; set; }
        public bool CheckPathExists { get; set; }
        public bool AddExtension { get; set; }
        public bool DereferenceLinks { get; set; }
        public bool RestoreDirectory { get; set; }
        public bool ValidateNames { get; set; }
        public string FileName { get; set; }
        public string[] FileNames { get; set; }
        public string DefaultExt { get; set; }
        public bool ShowHelp { get; set; }
        public bool Multiselect { get; set; }
        internal virtual IViewTargetBehavior CreateTargetBehavior() {
            return default;
        }
        protected virtual IFileDialogBottomPaneBehavior CreateBottomPaneBehavior() {
            return default;
        }
    }
}
