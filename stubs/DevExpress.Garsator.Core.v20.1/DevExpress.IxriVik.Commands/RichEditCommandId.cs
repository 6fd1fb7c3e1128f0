// Stand-in for the rich-text engine's command ids (absent framework).
namespace DevExpress.IxriVik.Commands {
    public enum RichEditCommandId {
        ChangeTableCellsBorderLineStyle,
        ChangeTableCellsBorderLineWeight,
        ChangeTableCellsBorderColor
    }
}
