// Stand-in for the control suite's UI measurement unit helpers (absent framework).
namespace DevExpress.Office.Design.Internal {
    public class UIUnit {
        public static System.Collections.Generic.Dictionary<DevExpress.Office.DocumentUnit, DevExpress.Office.Localization.OfficeStringId> UnitAbbreviationDictionary { get { return default; } }
    }
}
