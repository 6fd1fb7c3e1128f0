// Stand-in for the control suite's UI command (absent framework).
namespace DevExpress.Mvvm {
    public class UICommand {
    }
}
