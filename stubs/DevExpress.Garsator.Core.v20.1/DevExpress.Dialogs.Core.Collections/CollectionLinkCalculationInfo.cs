// Stand-in for the control suite's shell folder items loading state (absent framework).
using System.Threading.Tasks;
namespace DevExpress.Dialogs.Core.Collections {
    public class CollectionLinkCalculationInfo {
        public Task CalculationTask { get; }
    }
}
