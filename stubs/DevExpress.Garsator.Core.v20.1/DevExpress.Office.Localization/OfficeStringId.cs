// Stand-in for the control suite's office string identifiers (absent framework).
namespace DevExpress.Office.Localization {
    public enum OfficeStringId {
    }
}
