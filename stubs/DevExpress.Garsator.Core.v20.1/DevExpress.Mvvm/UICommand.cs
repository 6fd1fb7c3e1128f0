// Stand-in for the control suite's UI command (absent framework).
namespace DevExpress.Mvvm {
    public class UICommand {
        public object Id { get; set; }
        public static object GenerateFromMessageButton(object arg0, object arg1) { return default; }
    }
}
