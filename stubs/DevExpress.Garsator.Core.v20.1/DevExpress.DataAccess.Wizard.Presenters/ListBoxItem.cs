// Stand-in for the control suite's wizard list box item (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ListBoxItem {
    }
}
