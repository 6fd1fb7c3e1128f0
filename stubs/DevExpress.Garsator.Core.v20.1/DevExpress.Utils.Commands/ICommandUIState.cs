// Stand-in for the control suite's command UI state contract (absent framework).
namespace DevExpress.Utils.Commands {
    public interface ICommandUIState {
        object EditValue { get; set; }
    }
}
