// Stand-in for the control suite's provider lookup item (absent framework).
namespace DevExpress.DataAccess.UI.Wizard {
    public class ProviderLookupItem {
    }
}
