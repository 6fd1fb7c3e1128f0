// Stand-in for the control suite's file name and password record of the file page (absent framework).
namespace DevExpress.Garsator.DataAccess {
    public class FileInfo {
        public string FileName { get; set; }
        public string Password { get; set; }
        public bool SavePassword { get; set; }
    }
}
