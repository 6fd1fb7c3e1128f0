// Stand-in for the control suite's container type registration (absent framework).
using System;
using System.Reflection;

namespace DevExpress.Utils.IoC {
    public class TypeRegistration {
        public TypeRegistration(Type type, ConstructorInfo constructor) { }
        public void AsTransient() { }
    }
}
