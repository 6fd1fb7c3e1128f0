/*
 * Wraps a mapping's value converter so that every call receives a parameter bundling the owning
 * scheduler with the caller's parameter. Every call is also made with the invariant culture.
 * Create returns null instead of a wrapper when the mapping has no converter, so callers must
 * handle a missing wrapper.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling.Internal {
    public class SchedulerMappingConverterWrapper : ISchedulerMappingConverter, IValueConverter {
        IValueConverter converter;
        SchedulerControl scheduler;
        public static SchedulerMappingConverterWrapper Create(Mapping m, SchedulerControl scheduler) {
            if (m.Converter == null)
                return null;
            return new SchedulerMappingConverterWrapper(m.Converter, scheduler);
        }
        public SchedulerMappingConverterWrapper(IValueConverter converter, SchedulerControl scheduler) {
            // The wrapped converter is required. The scheduler is stored without a check and
            // passed on as is inside each parameter.
            Guard.ArgumentNotNull(converter, "converter");
            this.converter = converter;
            this.scheduler = scheduler;
        }

        #region IValueConverter Members

        public object Convert(object obj, Type targetType, object parameter) {
            return converter.Convert(obj, targetType, CreateParameter(parameter), CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The culture argument supplied by the binding is ignored; the invariant culture is always
        /// used, so conversions do not vary with the UI culture.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return converter.Convert(value, targetType, CreateParameter(parameter), CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object obj, Type targetType, object parameter) {
            return converter.ConvertBack(obj, targetType, CreateParameter(parameter), CultureInfo.InvariantCulture);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return converter.ConvertBack(value, targetType, CreateParameter(parameter), CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// A fresh SchedulerMappingConverterParameter is built on every call, combining the stored
        /// scheduler with whatever parameter was passed.
        /// </summary>
        SchedulerMappingConverterParameter CreateParameter(object parameter) {
            return SchedulerMappingConverterParameter.Create(scheduler, parameter);
        }
        #endregion
    }
}
