/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class Stub {
		public Stub() {
		}
	}
}
