// Stand-in for the utility library's immutable object base (absent framework).
using System;
using System.Reflection;
using System.Windows;
namespace DevExpress.Utils {
    public abstract class ImmutableObject {
    }
}
