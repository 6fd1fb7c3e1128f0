/*
 * Holds the scheduler's data sources and mapping objects as dependency properties and pushes them
 * into a SchedulerControl's item collections for resources, labels, statuses, appointments and
 * time regions. Assigning the internal Scheduler property clears the previous control's
 * collections, freezes the mappings with the new control, and then hands it every mapping and
 * source. After that, a changed source property is forwarded straight to the attached control. A
 * mapping property or ResourceSharing goes through a coercion that throws while a control is
 * attached outside design mode.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.Internal;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Utils.Design.DataAccess;
namespace DevExpress.Garsator.Scheduling {
	[DataAccessMetadata("TypedDataSet,EntityFramework,EFCore,IEnumerable")]
	public class DataSource : DXFrameworkContentElement, IDataSourceBase {
		#region Static
		/// <summary>
		/// The twelve identifiers are set through the out parameters of the registration chain in
		/// the static constructor, so nothing may read them before that chain has run.
		/// </summary>
		public static readonly DependencyProperty AppointmentMappingsProperty;
		public static readonly DependencyProperty AppointmentsSourceProperty;
		public static readonly DependencyProperty AppointmentLabelMappingsProperty;
		public static readonly DependencyProperty AppointmentLabelsSourceProperty;
		public static readonly DependencyProperty AppointmentStatusesSourceProperty;
		public static readonly DependencyProperty AppointmentStatusMappingsProperty;
		public static readonly DependencyProperty ResourceMappingsProperty;
		public static readonly DependencyProperty ResourcesSourceProperty;
		public static readonly DependencyProperty TimeRegionMappingsProperty;
		public static readonly DependencyProperty TimeRegionsSourceProperty;
		public static readonly DependencyProperty DateTimeSavingModeProperty;
		public static readonly DependencyProperty ResourceSharingProperty;
		#endregion
		[Description("Gets or sets a collection of objects containing appointment information. This is a dependency property.")]
		[Category("Data")]
		public object AppointmentsSource {
			// Any object is accepted here and passed unchanged to the scheduler's
			// AppointmentItems.Source, either on attach or in OnAppointmentsSourceChanged.
			get { return (object)GetValue(AppointmentsSourceProperty); }
			set { SetValue(AppointmentsSourceProperty, value); }
		}
		[Description("Gets an object that specifies how appointment properties map to the data source fields.")]
		[Category("Data")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public AppointmentMappings AppointmentMappings {
			// Setting this goes through CoercePropertyValue, so it fails once a scheduler is
			// attached unless the element is in design mode; the other mapping properties behave
			// the same way.
			get { return (AppointmentMappings)GetValue(AppointmentMappingsProperty); }
			set { SetValue(AppointmentMappingsProperty, value); }
		}
		[Description("Gets or sets a collection of objects containing appointment label (category) information. This is a dependency property.")]
		[Category("Data")]
		public object AppointmentLabelsSource {
			get { return (object)GetValue(AppointmentLabelsSourceProperty); }
			set { SetValue(AppointmentLabelsSourceProperty, value); }
		}
		[Description("Gets an object that specifies how appointment label properties map to the data source fields.")]
		[Category("Data")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public AppointmentLabelMappings AppointmentLabelMappings {
			get { return (AppointmentLabelMappings)GetValue(AppointmentLabelMappingsProperty); }
			set { SetValue(AppointmentLabelMappingsProperty, value); }
		}
		[Description("Gets or sets a collection of objects containing appointment status information. This is a dependency property.")]
		[Category("Data")]
		public object AppointmentStatusesSource {
			get { return (object)GetValue(AppointmentStatusesSourceProperty); }
			set { SetValue(AppointmentStatusesSourceProperty, value); }
		}
		[Description("Gets an object that specifies how appointment status properties map to the data source fields.")]
		[Category("Data")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public AppointmentStatusMappings AppointmentStatusMappings {
			get { return (AppointmentStatusMappings)GetValue(AppointmentStatusMappingsProperty); }
			set { SetValue(AppointmentStatusMappingsProperty, value); }
		}
		[Description("Gets or sets a collection of objects containing resource information. This is a dependency property.")]
		[Category("Data")]
		public object ResourcesSource {
			get { return (object)GetValue(ResourcesSourceProperty); }
			set { SetValue(ResourcesSourceProperty, value); }
		}
		[Description("Gets an object that specifies how resource properties map to the data source fields. This is a dependency property.")]
		[Category("Data")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ResourceMappings ResourceMappings {
			get { return (ResourceMappings)GetValue(ResourceMappingsProperty); }
			set { SetValue(ResourceMappingsProperty, value); }
		}
		[Description("Gets or sets a collection of objects containing time region information. This is a dependency property.")]
		[Category("Data")]
		public object TimeRegionsSource {
			get { return (object)GetValue(TimeRegionsSourceProperty); }
			set { SetValue(TimeRegionsSourceProperty, value); }
		}
		[Description("Gets an object that specifies how time region properties map to the data source fields. This is a dependency property.")]
		[Category("Data")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeRegionMappings TimeRegionMappings {
			get { return (TimeRegionMappings)GetValue(TimeRegionMappingsProperty); }
			set { SetValue(TimeRegionMappingsProperty, value); }
		}
		[Description("Gets or sets the conversion type required before storing the appointment dates. This is a dependency property.")]
		[Category("Options")]
		public DateTimeSavingMode DateTimeSavingMode {
			// Defaults to Auto and is not coerced. Its change callback is empty, so setting it
			// pushes nothing to an attached scheduler from this class.
			get { return (DateTimeSavingMode)GetValue(DateTimeSavingModeProperty); }
			set { SetValue(DateTimeSavingModeProperty, value); }
		}
		[Description("Gets or sets a value indicating whether an appointment can be shared between multiple resources. This is a dependency property.")]
		[Category("Options")]
		public bool ResourceSharing {
			// Defaults to false and is coerced like the mappings, so it becomes fixed once a
			// scheduler is attached outside design mode.
			get { return (bool)GetValue(ResourceSharingProperty); }
			set { SetValue(ResourceSharingProperty, value); }
		}
		static DataSource() {
			// A three-argument lambda is a property-changed callback and a two-argument lambda is
			// a coerce callback. Every source property gets a change handler, the
			// DateTimeSavingMode one included, while the mapping properties and ResourceSharing
			// get CoercePropertyValue.
			DependencyPropertyRegistrator<DataSource>.New()
				.OverrideDefaultStyleKey()
				.Register<object>(ds => ds.AppointmentsSource, out AppointmentsSourceProperty, null, (ds, oldValue, newValue) => ds.OnAppointmentsSourceChanged(oldValue, newValue))
				.Register<AppointmentMappings>(ds => ds.AppointmentMappings, out AppointmentMappingsProperty, null, (ds, value) => ds.CoercePropertyValue(value))
				.Register<object>(ds => ds.AppointmentLabelsSource, out AppointmentLabelsSourceProperty, null, (ds, oldValue, newValue) => ds.OnAppointmentLabelsSourceChanged(oldValue, newValue))
				.Register<AppointmentLabelMappings>(ds => ds.AppointmentLabelMappings, out AppointmentLabelMappingsProperty, null, (ds, value) => ds.CoercePropertyValue(value))
				.Register<object>(ds => ds.AppointmentStatusesSource, out AppointmentStatusesSourceProperty, null, (ds, oldValue, newValue) => ds.OnAppointmentStatusesSourceChanged(oldValue, newValue))
				.Register<AppointmentStatusMappings>(ds => ds.AppointmentStatusMappings, out AppointmentStatusMappingsProperty, null, (ds, value) => ds.CoercePropertyValue(value))
				.Register<object>(ds => ds.ResourcesSource, out ResourcesSourceProperty, null, (ds, oldValue, newValue) => ds.OnResourcesSourceChanged(oldValue, newValue))
				.Register<ResourceMappings>(ds => ds.ResourceMappings, out ResourceMappingsProperty, null, (ds, value) => ds.CoercePropertyValue(value))
				.Register<object>(ds => ds.TimeRegionsSource, out TimeRegionsSourceProperty, null, (ds, oldValue, newValue) => ds.OnTimeRegionsSourceChanged(oldValue, newValue))
				.Register<TimeRegionMappings>(ds => ds.TimeRegionMappings, out TimeRegionMappingsProperty, null, (ds, value) => ds.CoercePropertyValue(value))
				.Register<DateTimeSavingMode>(ds => ds.DateTimeSavingMode, out DateTimeSavingModeProperty, DateTimeSavingMode.Auto, (ds, oldValue, newValue) => ds.OnDateTimeSavingModeChanged(oldValue, newValue))
				.Register(ds => ds.ResourceSharing, out ResourceSharingProperty, false, (ds, value) => ds.CoercePropertyValue(value))
				;
		}
		SchedulerControl scheduler;
		internal SchedulerControl Scheduler {
			get { return scheduler; }
			set {
				// Assigning the same control again returns early, so the collections are not
				// cleared and rewired and the mappings are not frozen a second time.
				if(Scheduler == value)
					return;
				// The previous control is captured before the field is overwritten so that
				// OnSchedulerChanged can detach it.
				SchedulerControl oldValue = scheduler;
				scheduler = value;
				OnSchedulerChanged(oldValue);
			}
		}
		/// <summary>
		/// Detaches the old control, if any, and then attaches the current one. Setting Scheduler
		/// to null therefore only detaches.
		/// </summary>
		void OnSchedulerChanged(SchedulerControl oldValue) {
			if(oldValue != null) {
				// Each collection of the old control loses its Mappings and then its Source, in
				// the same order used when attaching below.
				oldValue.ResourceItems.Mappings = null;
				oldValue.ResourceItems.Source = null;
				oldValue.LabelItems.Mappings = null;
				oldValue.LabelItems.Source = null;
				oldValue.StatusItems.Mappings = null;
				oldValue.StatusItems.Source = null;
				oldValue.AppointmentItems.Mappings = null;
				oldValue.AppointmentItems.Source = null;
				// The resource-sharing and date-saving update on the appointment and time region
				// collections runs after their mappings and source have been cleared.
				oldValue.AppointmentItems.UpdateResourceSharingAndDateTimeSavingMode();
				oldValue.TimeRegionItems.Mappings = null;
				oldValue.TimeRegionItems.Source = null;
				oldValue.TimeRegionItems.UpdateResourceSharingAndDateTimeSavingMode();
			}
			if(Scheduler == null)
				return;
			// The mapping objects are frozen with the new scheduler before they are assigned. From
			// then on, CoercePropertyValue rejects replacing them while this control stays
			// attached.
			FreezeMappings();
			// Resources, labels and statuses are wired before appointments and time regions, and
			// each collection receives Mappings before Source.
			Scheduler.ResourceItems.Mappings = ResourceMappings;
			Scheduler.ResourceItems.Source = ResourcesSource;
			Scheduler.LabelItems.Mappings = AppointmentLabelMappings;
			Scheduler.LabelItems.Source = AppointmentLabelsSource;
			Scheduler.StatusItems.Mappings = AppointmentStatusMappings;
			Scheduler.StatusItems.Source = AppointmentStatusesSource;
			Scheduler.AppointmentItems.Mappings = AppointmentMappings;
			Scheduler.AppointmentItems.Source = AppointmentsSource;
			// Only the appointment and time region collections get this update, and each gets it
			// after both its Mappings and Source are set.
			Scheduler.AppointmentItems.UpdateResourceSharingAndDateTimeSavingMode();
			Scheduler.TimeRegionItems.Mappings = TimeRegionMappings;
			Scheduler.TimeRegionItems.Source = TimeRegionsSource;
			Scheduler.TimeRegionItems.UpdateResourceSharingAndDateTimeSavingMode();
		}
		/// <summary>
		/// Do calls Freeze only on the mapping objects that are set, so a property left null stays
		/// null and is later assigned as null.
		/// </summary>
		void FreezeMappings() {
			ResourceMappings.Do(x => x.Freeze(Scheduler));
			AppointmentLabelMappings.Do(x => x.Freeze(Scheduler));
			AppointmentStatusMappings.Do(x => x.Freeze(Scheduler));
			AppointmentMappings.Do(x => x.Freeze(Scheduler));
			TimeRegionMappings.Do(x => x.Freeze(Scheduler));
		}
		/// <summary>
		/// With no scheduler attached, the new value is only stored. OnSchedulerChanged picks it up
		/// from the property when a scheduler is assigned.
		/// </summary>
		void OnAppointmentsSourceChanged(object oldValue, object newValue) {
			if(Scheduler == null)
				return;
			Scheduler.AppointmentItems.Source = newValue;
			// Of the source changes, only a new appointments source also refreshes the scheduler's
			// appointment selection binding.
			Scheduler.AppointmentSelectionController.UpdateSelectionBinding();
		}
		/// <summary>
		/// Like the handler above, this forwards only to an attached scheduler. The label, status
		/// and time region handlers below follow the same pattern for their collections.
		/// </summary>
		void OnResourcesSourceChanged(object oldValue, object newValue) {
			if(Scheduler == null)
				return;
			Scheduler.ResourceItems.Source = newValue;
		}
		void OnAppointmentLabelsSourceChanged(object oldValue, object newValue) {
			if(Scheduler == null)
				return;
			Scheduler.LabelItems.Source = newValue;
		}
		void OnAppointmentStatusesSourceChanged(object oldValue, object newValue) {
			if(Scheduler == null)
				return;
			Scheduler.StatusItems.Source = newValue;
		}
		void OnTimeRegionsSourceChanged(object oldValue, object newValue) {
			if(Scheduler == null)
				return;
			Scheduler.TimeRegionItems.Source = newValue;
		}
		/// <summary>
		/// Guards the mapping properties and ResourceSharing. For example, once Scheduler is set,
		/// assigning a new ResourceMappings at runtime throws through
		/// ThrowCannotModifyFrozenObject. In the designer, or before any scheduler is attached, the
		/// value, null included, is returned unchanged.
		/// </summary>
		object CoercePropertyValue(object value) {
			if(Scheduler != null && !DesignerProperties.GetIsInDesignMode(this)) {
				FreezableBase.ThrowCannotModifyFrozenObject();
			}
			return value;
		}
		/// <summary>
		/// Left empty, so a DateTimeSavingMode change has no effect at the time it is made.
		/// </summary>
		void OnDateTimeSavingModeChanged(DateTimeSavingMode oldValue, DateTimeSavingMode newValue) {
		}
		[Category("Events")]
		public event CreateSourceObjectEventHandler CreateSourceObject;
		/// <summary>
		/// Raises CreateSourceObject with this element as the sender and the given arguments. With
		/// no subscriber, the call does nothing.
		/// </summary>
		internal void RaiseCreateSourceObject(CreateSourceObjectEventArgs args) {
			if(CreateSourceObject != null)
				CreateSourceObject(this, args);
		}
	}
}
