// Stand-in for the office engine's stream provider (absent framework).
using System.IO;
namespace DevExpress.Office.Utils {
    public class StreamProvider {
        public virtual Stream GetStream(object source) {
            return default;
        }
        protected virtual Stream GetStream(string path) {
            return default;
        }
    }
}
