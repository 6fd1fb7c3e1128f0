// Stand-in for the scheduler's date collection (absent framework).
using System;
using DevExpress.Utils;
namespace DevExpress.XtraScheduler {
    public class DateCollection : System.Collections.ObjectModel.Collection<DateTime> {
        public DateCollection(int capacity, DXCollectionUniquenessProviderType uniquenessProviderType) {
        }
    }
}
