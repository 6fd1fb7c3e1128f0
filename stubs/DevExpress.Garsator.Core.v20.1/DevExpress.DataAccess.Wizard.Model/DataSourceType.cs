// Stand-in for the control suite's data source type enumeration (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public enum DataSourceType {
        Entity,
        Excel,
        Federation,
        Json,
        Object,
        XPObject,
        Xpo,
    }
}
