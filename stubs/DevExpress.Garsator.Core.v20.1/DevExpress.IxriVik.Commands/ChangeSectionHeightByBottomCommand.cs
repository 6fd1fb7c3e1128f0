// Stand-in for the rich-text engine's section height command (absent framework).
namespace DevExpress.IxriVik.Commands {
    public class ChangeSectionHeightByBottomCommand {
        public ChangeSectionHeightByBottomCommand(IRichEditControl control, SectionProperties sectionProperties, int columnIndex, int value) {
        }
        public void GetNewSection(SectionProperties sectionProperties) {
        }
        public void Execute() {
        }
    }
}
