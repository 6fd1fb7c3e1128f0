// Stand-in for the control suite's base of immutable helper objects (absent framework).
using System;
using System.Reflection;
using System.Windows;
namespace DevExpress.Utils {
    public class ImmutableObject {
    }
}
