// Stand-in for the control suite's theme color slot (absent framework).
namespace DevExpress.Office.Drawing {
    public enum SchemeColorValues {
        Text1
    }
}
