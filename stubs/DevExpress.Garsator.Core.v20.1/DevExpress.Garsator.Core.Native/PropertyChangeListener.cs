// Stand-in for the control suite's binding value listener (absent framework).
using System;
using System.Windows.Data;
namespace DevExpress.Garsator.Core.Native {
    public class PropertyChangeListener {
        public static PropertyChangeListener Create(BindingBase binding, Action<object> callback) { return default; }
        public object Fake { get; set; }
    }
}
