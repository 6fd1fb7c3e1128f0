// Stand-in for the control suite's integrity container (absent framework).
namespace DevExpress.Utils.IoC {
    /// <summary>
    /// Nothing is stored: registration methods return null, and Resolve and GetService return
    /// default.
    /// </summary>
    public class IntegrityContainer {
        public TypeRegistration RegisterType(System.Type arg0, System.Type arg1) { return default; }
        public void RegisterInstance(object arg0, object arg1) { }
        public object Resolve(object arg0) { return default; }
        public FactoryRegistration RegisterFactory<T>(System.Func<T> factory) { return default; }
        protected void InitializeProperties(object instance, TypeRegistration registration) { }
        public FactoryRegistration RegisterFactory<T>(System.Func<IntegrityContainer, T> factory) { return default; }
        protected static System.Reflection.ConstructorInfo SelectMostGreedyConstructor(System.Type type) { return default; }
        public T GetService<T>() { return default; }
    }
}
