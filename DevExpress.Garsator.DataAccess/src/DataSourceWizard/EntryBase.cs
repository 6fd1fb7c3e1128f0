/*
 * Describes container registrations as WPF dependency objects. The base class holds the service
 * type. One subclass names a concrete type to build, with a transient flag, and the other supplies
 * a ready-made instance. Each class registers its dependency properties once, in a static
 * constructor, through the registrator. The CLR properties only forward to GetValue and SetValue,
 * so values set through binding or styles are read the same way.
 */
using System;
using System.Windows;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public abstract class EntryBase : DependencyObject {
		/// <summary>
		/// Assigned by the static constructor through the out parameter, with null as the default
		/// value.
		/// </summary>
		public static readonly DependencyProperty ServiceTypeProperty;
		static EntryBase() {
			DependencyPropertyRegistrator<EntryBase>.New()
				.Register(d => d.ServiceType, out ServiceTypeProperty, (Type)null);
		}
		public Type ServiceType {
			get { return (Type)GetValue(ServiceTypeProperty); }
			set { SetValue(ServiceTypeProperty, value); }
		}
	}

	public class TypeEntry : EntryBase {
		public static readonly DependencyProperty ConcreteTypeProperty;
		/// <summary>
		/// Registered with false as its default, so an entry is non-transient unless set.
		/// </summary>
		public static readonly DependencyProperty TransientProperty;
		static TypeEntry() {
			DependencyPropertyRegistrator<TypeEntry>.New()
				.Register(d => d.ConcreteType, out ConcreteTypeProperty, (Type)null)
				.Register(d => d.Transient, out TransientProperty, false);
		}
		public Type ConcreteType {
			get { return (Type)GetValue(ConcreteTypeProperty); }
			set { SetValue(ConcreteTypeProperty, value); }
		}
		public bool Transient {
			get { return (bool)GetValue(TransientProperty); }
			set { SetValue(TransientProperty, value); }
		}
	}

	public class InstanceEntry : EntryBase {
		/// <summary>
		/// Defaults to null, so an entry with no instance set reports null.
		/// </summary>
		public static readonly DependencyProperty InstanceProperty;
		static InstanceEntry() {
			DependencyPropertyRegistrator<InstanceEntry>.New()
				.Register(d => d.Instance, out InstanceProperty, (object)null);
		}
		public object Instance {
			get { return GetValue(InstanceProperty); }
			set { SetValue(InstanceProperty, value); }
		}
	}
}
