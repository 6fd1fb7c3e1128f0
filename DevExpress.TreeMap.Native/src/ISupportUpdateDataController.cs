/*
 * Declares a settable data source paired with a data refresh method.
 */
namespace DevExpress.TreeMap.Native {
    public interface ISupportUpdateDataController {
        void UpdateData();
        object DataSource { get; set; }
    }
}
