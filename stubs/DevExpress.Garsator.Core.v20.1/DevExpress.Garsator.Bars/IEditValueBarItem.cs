// Stand-in for the control suite's edit value bar item contract (absent framework).
namespace DevExpress.Garsator.Bars {
    public interface IEditValueBarItem {
        object EditValue { get; set; }
        event DevExpress.Garsator.Editors.EditValueChangedEventHandler EditValueChanged;
    }
}
