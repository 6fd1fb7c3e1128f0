// Stand-in for the control suite's options base with batched updates (absent framework).
namespace DevExpress.Utils.Controls {
    public class BaseOptions {
        public void BeginUpdate() {
        }
        public void EndUpdate() {
        }
    }
}
