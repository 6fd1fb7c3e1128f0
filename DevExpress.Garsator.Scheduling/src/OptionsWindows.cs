/*
 * Stores which window classes a scheduler uses for seven dialogs: appointment, recurrence, time
 * ruler, reminders, go-to-date, delete-occurrence and edit-occurrence. Each is a System.Type
 * dependency property so it can be set in XAML. The static constructor registers all seven with a
 * null default. Nothing in this class reads, checks or creates instances of these types, so any
 * meaning of a null or unusual type lies with whatever consumes them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Mvvm.UI.Native;
using System.Windows;
namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Unlike OptionsPrinting, defines no instance constructor and no Owner accessor; it only holds
	/// the registered values.
	/// </summary>
	public class OptionsWindows : SchedulerFreezableComponent {
		public static readonly DependencyProperty AppointmentWindowTypeProperty;
		[Description("Gets or sets the type for the Appointment Window. This is a dependency property.")]
		public System.Type AppointmentWindowType {
			get { return (Type)GetValue(AppointmentWindowTypeProperty); }
			set { SetValue(AppointmentWindowTypeProperty, value); }
		}
		public static readonly DependencyProperty RecurrenceWindowTypeProperty;
		[Description("Gets or sets the type of the Recurrence Window. This is a dependency property.")]
		public System.Type RecurrenceWindowType {
			get { return (Type)GetValue(RecurrenceWindowTypeProperty); }
			set { SetValue(RecurrenceWindowTypeProperty, value); }
		}
		public static readonly DependencyProperty TimeRulerWindowTypeProperty;
		[Description("Gets or sets the type of the TimeRuler Window. This is a dependency property.")]
		public System.Type TimeRulerWindowType {
			get { return (Type)GetValue(TimeRulerWindowTypeProperty); }
			set { SetValue(TimeRulerWindowTypeProperty, value); }
		}
		public static readonly DependencyProperty RemindersWindowTypeProperty;
		/// <summary>
		/// The description asks for a Window-derived type, but neither the setter nor the
		/// registration checks this, so any Type is stored.
		/// </summary>
		[Description("Gets or sets the object type inherited from the Window class which is instantiated and shown instead of the default Reminders window.")]
		public System.Type RemindersWindowType {
			get { return (Type)GetValue(RemindersWindowTypeProperty); }
			set { SetValue(RemindersWindowTypeProperty, value); }
		}
		public static readonly DependencyProperty GotoDateWindowTypeProperty;
		[Description("Gets or sets the type of the Go to Date Window. This is a dependency property.")]
		public System.Type GotoDateWindowType {
			get { return (Type)GetValue(GotoDateWindowTypeProperty); }
			set { SetValue(GotoDateWindowTypeProperty, value); }
		}
		public static readonly DependencyProperty DeleteOccurrenceWindowTypeProperty;
		[Description("Gets or sets the type of Delete Occurence window. This is a dependency property.")]
		public Type DeleteOccurrenceWindowType {
			get { return (Type)GetValue(DeleteOccurrenceWindowTypeProperty); }
			set { SetValue(DeleteOccurrenceWindowTypeProperty, value); }
		}
		public static readonly DependencyProperty EditOccurrenceWindowTypeProperty;
		[Description("Gets or sets the type of the Edit Occurrence Window. This is a dependency property.")]
		public Type EditOccurrenceWindowType {
			get { return (Type)GetValue(EditOccurrenceWindowTypeProperty); }
			set { SetValue(EditOccurrenceWindowTypeProperty, value); }
		}
		/// <summary>
		/// Registers the seven properties in declaration order. Each out argument fills its static
		/// readonly field, which C# permits only here or in an initializer. Every default is null,
		/// so an option that was never set reads as null.
		/// </summary>
		static OptionsWindows() {
			DependencyPropertyRegistrator<OptionsWindows>.New()
				.Register<Type>(x => x.AppointmentWindowType, out AppointmentWindowTypeProperty, null)
				.Register<Type>(x => x.RecurrenceWindowType, out RecurrenceWindowTypeProperty, null)
				.Register<Type>(x => x.TimeRulerWindowType, out TimeRulerWindowTypeProperty, null)
				.Register<Type>(x => x.RemindersWindowType, out RemindersWindowTypeProperty, null)
				.Register<Type>(x => x.GotoDateWindowType, out GotoDateWindowTypeProperty, null)
				.Register<Type>(x => x.DeleteOccurrenceWindowType, out DeleteOccurrenceWindowTypeProperty, null)
				.Register<Type>(x => x.EditOccurrenceWindowType, out EditOccurrenceWindowTypeProperty, null);
		}
	}
}
