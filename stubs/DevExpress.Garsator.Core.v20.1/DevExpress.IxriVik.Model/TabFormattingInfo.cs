// Stand-in for the rich-text engine's tab formatting info (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TabFormattingInfo {
    }
}
