/*
 * Provides the agenda-layout appointment control. It adds nullable AllDayText, ShowLabel and
 * ShowResource properties, and each one's change callback passes its public/actual pair to
 * UpdateActualProperty. Child presenters read the internal Actual* values;
 * AppointmentIntervalPresenter, for example, reads ActualAllDayText. A view can also push a Style,
 * ContentTemplate or ContentTemplateSelector through the SetXxxFromView methods, which all go
 * through SetPropertyFromView. Binding to the view is delegated to AppointmentBindingHelper.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
	using System;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Mvvm.Native;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Scheduling.Internal;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Automation.Peers;
	using DevExpress.Garsator.Scheduling.Themes;
	using DevExpress.XtraScheduler;
	public class AgendaAppointmentControl : AppointmentControlBase {
		public static readonly DependencyProperty AllDayTextProperty;
		public static readonly DependencyProperty ShowLabelProperty;
		public static readonly DependencyProperty ShowResourceProperty;
		/// <summary>
		/// The Actual* properties below are internal and are targets of UpdateActualProperty rather
		/// than of user code.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty ActualAllDayTextProperty;
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty ActualShowLabelProperty;
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty ActualShowResourceProperty;
		public string AllDayText {
			get { return (string)GetValue(AllDayTextProperty); }
			set { SetValue(AllDayTextProperty, value); }
		}
		/// <summary>
		/// ShowLabel and ShowResource register null as their default, while their Actual
		/// counterparts register true.
		/// </summary>
		public bool? ShowLabel {
			get { return (bool?)GetValue(ShowLabelProperty); }
			set { SetValue(ShowLabelProperty, value); }
		}
		public bool? ShowResource {
			get { return (bool?)GetValue(ShowResourceProperty); }
			set { SetValue(ShowResourceProperty, value); }
		}
		internal string ActualAllDayText {
			get { return (string)GetValue(ActualAllDayTextProperty); }
			set { SetValue(ActualAllDayTextProperty, value); }
		}
		internal bool ActualShowLabel {
			get { return (bool)GetValue(ActualShowLabelProperty); }
			set { SetValue(ActualShowLabelProperty, value); }
		}
		internal bool ActualShowResource {
			get { return (bool)GetValue(ActualShowResourceProperty); }
			set { SetValue(ActualShowResourceProperty, value); }
		}
		/// <summary>
		/// The change lambdas read the Actual*Property static fields only when a change occurs,
		/// after this constructor has assigned them. Registering the Actual properties after the
		/// public ones is therefore harmless.
		/// </summary>
		static AgendaAppointmentControl() {
			DependencyPropertyRegistrator<AgendaAppointmentControl>.New()
				.OverrideDefaultStyleKey()
				.Register(owner => owner.AllDayText, out AllDayTextProperty, null, owner => {
					owner.UpdateActualProperty(AllDayTextProperty, ActualAllDayTextProperty);
				})
				.Register(o => o.ShowLabel, out ShowLabelProperty, null,
					(owner) => owner.UpdateActualProperty(ShowLabelProperty, ActualShowLabelProperty))
				.Register(o => o.ShowResource, out ShowResourceProperty, null,
					(owner) => owner.UpdateActualProperty(ShowResourceProperty, ActualShowResourceProperty))
				.Register(x => x.ActualAllDayText, out ActualAllDayTextProperty, null)
				.Register(o => o.ActualShowLabel, out ActualShowLabelProperty, true)
				.Register(o => o.ActualShowResource, out ActualShowResourceProperty, true);
		}
		/// <summary>
		/// Holds the last style the view supplied, not the control's current Style, so
		/// SetPropertyFromView can tell whether the view ever set one.
		/// </summary>
		Style styleFromView;
		internal void SetStyleFromView(Style style) {
			SetPropertyFromView(ref styleFromView, style, (x) => Style = x);
		}
		DataTemplate contentTemplateFromView;
		internal void SetContentTemplateFromView(DataTemplate contentTemplate) {
			SetPropertyFromView(ref contentTemplateFromView, contentTemplate, (x) => ContentTemplate = x);
		}
		DataTemplateSelector contentTemplateSelectorFromView;
		internal void SetContentTemplateSelectorFromView(DataTemplateSelector contentTemplateSelector) {
			SetPropertyFromView(ref contentTemplateSelectorFromView, contentTemplateSelector, (x) => ContentTemplateSelector = x);
		}
		/// <summary>
		/// Applies the value only if the previous view value or the new one is non-null, and always
		/// records the new one. For example, null followed by null changes nothing, so a Style set
		/// by other means stays; S followed by null applies null and clears the view's style.
		/// </summary>
		void SetPropertyFromView<T>(ref T localStorage, T value, Action<T> setActualProperty) {
			if (localStorage != null || value != null)
				setActualProperty(value);
			localStorage = value;
		}
		/// <summary>
		/// All view-to-control bindings for this type come from
		/// AppointmentBindingHelper.Bind_AgendaAppointmentControl.
		/// </summary>
		protected override void BindToView(object view, IDataBinder<AppointmentControlBase> binder) {
			AppointmentBindingHelper.Bind_AgendaAppointmentControl(view, binder);
		}
	}
}
