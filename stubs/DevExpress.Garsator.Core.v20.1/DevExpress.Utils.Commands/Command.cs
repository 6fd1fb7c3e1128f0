// Stand-in for the control suite's command (absent framework).
namespace DevExpress.Utils.Commands {
    public class Command {
        public ICommandUIState CreateDefaultCommandUIState() {
            return default;
        }
        public void ForceExecute(ICommandUIState state) {
        }
    }
}
