// Stand-in for the office controls' split color bar item (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Office.UI {
    public class BarSplitButtonColorEditItem : FrameworkContentElement {
    }
}
