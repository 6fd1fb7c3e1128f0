// Stand-in for the control suite's UI command (absent framework).
namespace DevExpress.Mvvm {
    public class UICommand {
        public object Id { get; set; }
        public System.Windows.Input.ICommand Command { get; set; }
        public static System.Collections.Generic.List<UICommand> GenerateFromMessageButton(MessageButton arg0, IMessageButtonLocalizer arg1) { return default; }
    }
}
