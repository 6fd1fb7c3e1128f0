/*
 * Base for XAML template keys identified by a wizard-related type that must derive from T.
 */
using System;
using System.Data.Common;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.DataAccess.Themes {
	public abstract class TypeBasedTemplateKeyExtension<T> : ThemeKeyExtensionGeneric {
		readonly Type type;
		protected TypeBasedTemplateKeyExtension(Type type) {
			// A null type, or one not assignable to T, fails this check before it can be stored.
			Guard.ArgumentMatch(type, "type", x => x != null && typeof(T).IsAssignableFrom(x));
			this.type = type;
		}

		/// <summary>
		/// Two keys are equal when their types are equal, whatever their concrete key class.
		/// </summary>
		public override bool Equals(object obj) {
			var other = obj as TypeBasedTemplateKeyExtension<T>;
			if(other == null) return false;
			return type.Equals(other.type);
		}

		public override int GetHashCode() {
			return base.GetHashCode() ^ GetType().GetHashCode() ^ type.GetHashCode();
		}
	}
}
