/*
 * Offers helpers over a sequence of IoC registration entries: they find an entry by service type
 * and resolve it to an object, pick out the wizard customization service entry, and copy the
 * remaining entries into an IntegrityContainer. Each entry is handled as one of two shapes. An
 * InstanceEntry supplies a ready object; a TypeEntry is resolved by creating its ConcreteType
 * through Activator with a parameterless constructor. The same customization-service test chooses
 * what GetDataSourceWizardCustomizationService returns and what CopyRegistrationsTo leaves out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.IoC;
using DevExpress.Garsator.DataAccess.DataSourceWizard;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public static class EnumerableEntryExtensions {
        /// <summary>
        /// Matches the exact type only, so an entry registered under a derived or implementing type
        /// is not found; the first matching entry wins.
        /// </summary>
        private static EntryBase GetRegistration<T>(this IEnumerable<EntryBase> registrations) {
            if (registrations == null) return null;
            var result = registrations.FirstOrDefault(x => x.ServiceType == typeof(T));
            return result;
        }

        public static IDataSourceWizardCustomizationService GetDataSourceWizardCustomizationService(
            this IEnumerable<EntryBase> registrations) {
            if(registrations == null)
                return null;
            // Takes the first entry that passes the shared test, so when several match, the
            // earliest in the sequence is used.
            EntryBase registration = registrations.FirstOrDefault(IsWizardCustomizationServiceRegistration);
            if(registration == null)
                return null;
            return registration.GetInstance<IDataSourceWizardCustomizationService>();
        }

        /// <summary>
        /// Matches interfaces that either have exactly that full name or are
        /// IDataSourceWizardCustomizationService or derive from it; a service type that is not an
        /// interface never matches.
        /// </summary>
        static bool IsWizardCustomizationServiceRegistration(EntryBase entry) {
            return entry.ServiceType.IsInterface && (entry.ServiceType.FullName ==
                                                     "DevExpress.Garsator.Reports.UserDesigner.ReportWizard.IWizardCustomizationService" ||
                                                     typeof(IDataSourceWizardCustomizationService).IsAssignableFrom(
                                                         entry.ServiceType));
        }

        public static T GetInstance<T>(this IEnumerable<EntryBase> registrations) {
            // Unlike the other helpers, which return null for a null sequence, this one throws.
            Guard.ArgumentNotNull(registrations, "registrations");
            EntryBase registration = registrations.GetRegistration<T>();
            if(registration == null) return default(T);
            return registration.GetInstance<T>();
        }

        public static void CopyRegistrationsTo(this IEnumerable<EntryBase> registrations,
            IntegrityContainer container) {
            if (registrations == null) return;
            // Entries that are neither InstanceEntry nor TypeEntry are skipped without notice.
            IEnumerable<EntryBase> validEntries = registrations.Where(x => !IsWizardCustomizationServiceRegistration(x));
            foreach (var entry in validEntries) {
                var instanceEntry = entry as InstanceEntry;
                if (instanceEntry != null) {
                    container.RegisterInstance(instanceEntry.ServiceType, instanceEntry.Instance);
                } else {
                    var typeEntry = entry as TypeEntry;
                    if (typeEntry != null) {
                        var registration = container.RegisterType(typeEntry.ServiceType, typeEntry.ConcreteType);
                        // The registration keeps the container's default lifetime unless the entry
                        // is marked transient.
                        if (typeEntry.Transient) registration.AsTransient();
                    }
                }
            }
        }

        /// <summary>
        /// A TypeEntry yields a new object on every call, whatever its Transient flag; an entry of
        /// any other kind, or null, gives default(T).
        /// </summary>
        public static T GetInstance<T>(this EntryBase registration) {
            var instanceEntry = registration as InstanceEntry;
            if(instanceEntry != null)
                return (T)instanceEntry.Instance;
            var typeEntry = registration as TypeEntry;
            if(typeEntry != null) {
                return (T)Activator.CreateInstance(typeEntry.ConcreteType);
            }
            return default(T);
        }
    }
}
