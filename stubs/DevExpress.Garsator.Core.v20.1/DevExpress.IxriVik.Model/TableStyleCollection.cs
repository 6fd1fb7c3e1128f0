// Stand-in for the rich-text engine's table style collection (absent framework).
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.IxriVik.Model {
    /// <summary>
    /// foreach throws here, since GetEnumerator returns null; real collections enumerate.
    /// </summary>
    public class TableStyleCollection : IEnumerable<TableStyle> {
        public TableStyle DefaultItem { get; set; }
        public TableStyle GetStyleByName(string name) {
            return default;
        }
        public TableStyle GetStyleById(string id) {
            return default;
        }
        public void Delete(TableStyle style) {
        }
        public IEnumerator<TableStyle> GetEnumerator() {
            return default;
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return default;
        }
    }
}
