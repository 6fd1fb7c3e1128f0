/*
 * Hosts the number-type page; its content and behavior come from its markup.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatNumberTypeControl : UserControl {
        public FormatNumberTypeControl() {
            InitializeComponent();
        }
    }
}
