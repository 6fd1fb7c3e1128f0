// Stand-in for the rich-text engine's piece table (absent framework).
using System.Collections.Generic;
namespace DevExpress.IxriVik.Model {
    public class PieceTable {
        public List<Table> Tables { get; set; }
        public TextRunCollection Runs { get; set; }
    }
}
