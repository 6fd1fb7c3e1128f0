// Stand-in for the control suite's editor popup content contract (absent framework).
namespace DevExpress.Garsator.Editors {
    public interface ISelectorEditVisualClient {
        object GetSelectedItem();
    }
}
