// Stand-in for the control suite's record drag drop data (absent framework).
namespace DevExpress.Garsator.Core {
    public class RecordDragDropData {
        public object Records { get; set; }
    }
}
