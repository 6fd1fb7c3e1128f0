// Stand-in for the diagram core's base command set (absent framework).
namespace DevExpress.Diagram.Core {
    public class DiagramCommandsBase {
        public static System.Windows.Input.ICommand DeleteCommand { get; }
    }
}
