// Stand-in for the control suite's date/time value contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface IDateTimeProvider {
        System.DateTime DateTime { get; set; }
    }
}
