// Stand-in for the control suite's data access UI string id enumeration (absent framework).
namespace DevExpress.DataAccess.UI.Localization {
    public enum DataAccessUIStringId {
    }
}
