/*
 * Exposes one named custom field as a writable property of type object. GetValue and SetValue read
 * and write the entry named after the descriptor in the CustomFieldCollection given to the
 * four-argument constructor, whatever component is passed. The other constructors leave that
 * collection null.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraScheduler.Internal {
	#region CustomFieldPropertyDescriptor
	public class CustomFieldPropertyDescriptor : PropertyDescriptor {
		CustomFieldCollection customFields;
		public CustomFieldPropertyDescriptor(MemberDescriptor descr) : base(descr) {
		}
		public CustomFieldPropertyDescriptor(string name, Attribute[] attrs) : base(name, attrs) {
		}
		public CustomFieldPropertyDescriptor(MemberDescriptor descr, Attribute[] attrs) : base(descr, attrs) {
		}
		public CustomFieldPropertyDescriptor(string name, CustomFieldCollection customFields, Attribute[] attrs) : base(name, attrs) {
			this.customFields = customFields;
		}
		public override Type ComponentType {
			get { throw new NotImplementedException(); }
		}
		public override bool IsReadOnly {
			get { return false; }
		}
		public override Type PropertyType {
			get { return typeof(object); }
		}
		public override bool CanResetValue(object component) {
			throw new NotImplementedException();
		}
		/// <summary>
		/// The component argument is ignored; the value comes from the stored collection by this
		/// descriptor's Name.
		/// </summary>
		public override object GetValue(object component) {
			return customFields[this.Name];
		}
		public override void ResetValue(object component) {
			throw new NotImplementedException();
		}
		public override void SetValue(object component, object value) {
			customFields[this.Name] = value;
		}
		public override bool ShouldSerializeValue(object component) {
			throw new NotImplementedException();
		}
	}
	#endregion
}
