// Stand-in for the control suite's column chooser header clone helper (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public static class ExtendedColumnChooserHeaderElementCloneHelper {
		public static void UpdateClone(IExtendedColumnChooserColumnHeader header) { }
	}
}
