// Stand-in for the rich-text engine's ruler mouse position (absent framework).
using System.Drawing;
namespace DevExpress.IxriVik.Ruler {
    public class RulerPosition {
        public Point MousePosition { get; set; }
    }
}
