// Stand-in for the rich-text engine's page setup form command (absent framework).
namespace DevExpress.IxriVik.Commands {
    public class ShowPageSetupFormCommand {
        public ShowPageSetupFormCommand(IRichEditControl control) {
        }
        public void Execute() {
        }
    }
}
