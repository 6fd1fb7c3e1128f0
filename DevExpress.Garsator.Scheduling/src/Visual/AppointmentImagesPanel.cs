/*
 * Extends AppointmentImagesPresenter with three bindable ImageSource properties for reminder,
 * recurrence and changed-recurrence icons. Each property's change callback forwards the new value
 * to the matching SetCustom…ImageSource method of the base, so setting a property here is the way
 * to replace an icon.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
	using System.ComponentModel;
	using DevExpress.Mvvm.Native;
	using System.Windows;
	using System.Windows.Media;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Scheduling.Internal;
	using DevExpress.Garsator.Scheduling.Themes;
	/// <summary>
	/// EditorBrowsableState.Never keeps the type out of editor completion lists, although it
	/// remains public.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AppointmentImagesPanel : AppointmentImagesPresenter {
		public static readonly DependencyProperty ReminderImageSourceProperty;
		public static readonly DependencyProperty RecurrenceImageSourceProperty;
		public static readonly DependencyProperty ChangedRecurrenceImageSourceProperty;
		static AppointmentImagesPanel() {
			DependencyPropertyRegistrator<AppointmentImagesPanel>.New()
				.Register(x => x.ReminderImageSource, out ReminderImageSourceProperty, null, (x, oldValue, newValue) => x.SetCustomReminderImageSource(newValue))
				.Register(x => x.RecurrenceImageSource, out RecurrenceImageSourceProperty, null, (x, oldValue, newValue) => x.SetCustomRecurrenceImageSource(newValue))
				.Register(x => x.ChangedRecurrenceImageSource, out ChangedRecurrenceImageSourceProperty, null, (x, oldValue, newValue) => x.SetCustomChangedRecurrenceImageSource(newValue));
		}
		public ImageSource ReminderImageSource {
			get { return (ImageSource)GetValue(ReminderImageSourceProperty); }
			set { SetValue(ReminderImageSourceProperty, value); }
		}
		public ImageSource RecurrenceImageSource {
			get { return (ImageSource)GetValue(RecurrenceImageSourceProperty); }
			set { SetValue(RecurrenceImageSourceProperty, value); }
		}
		public ImageSource ChangedRecurrenceImageSource {
			get { return (ImageSource)GetValue(ChangedRecurrenceImageSourceProperty); }
			set { SetValue(ChangedRecurrenceImageSourceProperty, value); }
		}
	}
}
