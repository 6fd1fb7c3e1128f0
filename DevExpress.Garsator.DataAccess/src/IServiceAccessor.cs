/*
 * Runs a caller's action against a service of reference type T.
 */
using System;

namespace DevExpress.Garsator.DataAccess {
    public interface IServiceAccessor<T> where T : class {
        void DoWithService(Action<T> action);
    }
}
