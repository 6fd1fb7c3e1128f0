/*
 * Separator character with a display name for a selection list; two instances are equal when their
 * characters match, whatever their display names.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	public class ValueSeparator {
		public ValueSeparator() { }
		/// <summary>
		/// The display name defaults to the character itself, so a comma is shown as a comma.
		/// </summary>
		public ValueSeparator(char value)
			: this(value, value.ToString()) {
		}
		public ValueSeparator(char value, string displayName) {
			Value = value;
			DisplayName = displayName;
		}
		public char Value { get; set; }
		public string DisplayName { get; set; }
		protected bool Equals(ValueSeparator other) {
			return Value == other.Value;
		}
		public override bool Equals(object obj) {
			ValueSeparator other = obj as ValueSeparator;
			return other != null && Equals(other);
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		public override string ToString() {
			return DisplayName;
		}
	}			
}
