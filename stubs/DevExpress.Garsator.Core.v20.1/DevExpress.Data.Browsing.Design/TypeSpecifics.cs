// Stand-in for the control suite's type specifics enumeration (absent framework).
namespace DevExpress.Data.Browsing.Design {
    public enum TypeSpecifics {
    }
}
