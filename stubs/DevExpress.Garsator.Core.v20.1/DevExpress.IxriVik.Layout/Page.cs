// Stand-in for the rich-text engine's layout page (absent framework).
using System.Drawing;
namespace DevExpress.IxriVik.Layout {
    public class Page {
        public Rectangle ClientBounds { get; set; }
    }
}
