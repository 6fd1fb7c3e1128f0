// Stand-in for the rich-text control's table position editor (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.RichEdit;
using DevExpress.IxriVik.Model;
namespace DevExpress.Garsator.RichEdit.UI {
    public class TableVerticalPositionTypeComboBoxEdit {
        public static Dictionary<VerticalAnchorTypes, RichEditControlStringId> VerticalAnchorTypesTable { get; }
    }
}
