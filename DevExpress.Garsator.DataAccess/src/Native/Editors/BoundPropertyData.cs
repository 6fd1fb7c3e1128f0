/*
 * Adapts one named, typed field to IBoundProperty as a flat leaf: it reports no children and no
 * parent, and is never a list or an aggregate.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class BoundPropertyData : IBoundProperty {
		private readonly string propertyName;
		private readonly Type propertyType;
		private readonly string displayName;
		public BoundPropertyData(string propertyName, Type propertyType, string displayName = null) {
			this.propertyName = propertyName;
			this.propertyType = propertyType;
			this.displayName = displayName;
		}
		public List<IBoundProperty> Children {
			get {
				// Callers should check HasChildren, which is always false, before reading this
				// list.
				throw new NotSupportedException();
			}
		}
		public string DisplayName {
			get {
				// Falls back to the property name when no display name was given.
				return displayName ?? propertyName;
			}
		}
		public bool HasChildren {
			get {
				return false;
			}
		}
		public bool IsAggregate {
			get {
				return false;
			}
		}
		public bool IsList {
			get {
				return false;
			}
		}
		public string Name {
			get {
				return propertyName;
			}
		}
		public IBoundProperty Parent {
			get {
				return null;
			}
		}
		public Type Type {
			get {
				return propertyType;
			}
		}
	}
}
