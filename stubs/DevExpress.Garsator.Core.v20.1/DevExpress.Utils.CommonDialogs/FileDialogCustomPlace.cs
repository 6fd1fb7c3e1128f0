// Stand-in for the control suite's file dialog custom place (absent framework).
using System;
namespace DevExpress.Utils.CommonDialogs {
    public class FileDialogCustomPlace {
        public FileDialogCustomPlace(Guid knownFolderGuid) {
        }
        public FileDialogCustomPlace(string path) {
        }
        public Guid KnownFolderGuid { get; }
        public string Path { get; }
    }
}
