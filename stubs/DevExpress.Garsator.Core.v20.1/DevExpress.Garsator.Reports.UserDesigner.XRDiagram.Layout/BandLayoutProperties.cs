// Stand-in for the report designer's band layout properties (absent framework).
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout {
    public class BandLayoutProperties : DependencyObject {
        public static readonly DependencyProperty BandHeightFProperty =
            DependencyProperty.Register("BandHeightF", typeof(float), typeof(BandLayoutProperties));
        public float BandHeightF {
            get { return (float)GetValue(BandHeightFProperty); }
            set { SetValue(BandHeightFProperty, value); }
        }
        /// <summary>
        /// Always null here, unlike the library's list.
        /// </summary>
        public static IEnumerable<BandKind> LeveledBandKinds { get; }
    }
}
