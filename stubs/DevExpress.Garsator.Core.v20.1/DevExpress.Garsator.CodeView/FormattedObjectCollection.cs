// Stand-in for the code view's collection of formatted objects with descriptors (absent framework).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.CodeView {
    public class FormattedObjectCollection<T, TD> : Collection<T> where TD : IDescriptor<T> {
        internal List<TD> descriptors;
        public object SyncObject { get; }
        public TD GetValidDescriptor(int index) { return default; }
        public TD GetLastValidDescriptor() { return default; }
        public IEnumerable<TD> ValidDescriptors() { return default; }
        public IEnumerable<TD> ValidDescriptors(int from, int to) { return default; }
        public int GetIndexFast(Func<TD, int> comparer) { return default; }
        public int GetIndexFast(Func<TD, int> comparer, int start, int end) { return default; }
    }
}
