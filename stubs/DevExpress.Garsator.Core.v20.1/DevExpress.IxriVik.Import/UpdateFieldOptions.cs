// Stand-in for the rich-text engine's UpdateFieldOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik.Import {
    public class UpdateFieldOptions : BaseOptions {
        public bool Date { get; set; }
        public bool Time { get; set; }
    }
}
