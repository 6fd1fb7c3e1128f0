// Stand-in for the control suite's file dialog custom places collection (absent framework).
using System.Collections.ObjectModel;
namespace DevExpress.Utils.CommonDialogs {
    public class FileDialogCustomPlacesCollection : Collection<FileDialogCustomPlace> {
    }
}
