// Stand-in for the control suite's custom document property name control of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class DocumentNameCustomPropertyControl : System.Windows.Controls.UserControl {
        public void UpdateCustomNamePropertyItem(string name, bool hasLinkDefinedName, bool containsDefinedName) {
        }
    }
}
