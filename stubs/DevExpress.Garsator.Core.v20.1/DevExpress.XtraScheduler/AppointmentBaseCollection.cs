// Stand-in for the scheduler's appointment collection (absent framework).
using DevExpress.Utils;
namespace DevExpress.XtraScheduler {
    public class AppointmentBaseCollection : System.Collections.ObjectModel.Collection<Appointment> {
        public AppointmentBaseCollection(DXCollectionUniquenessProviderType uniquenessProviderType) {
        }
    }
}
