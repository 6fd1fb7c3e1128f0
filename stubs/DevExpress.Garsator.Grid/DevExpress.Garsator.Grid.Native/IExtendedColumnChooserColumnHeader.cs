// Stand-in for the control suite's column chooser header contract (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public interface IExtendedColumnChooserColumnHeader {
		DataViewBase GridView { get; }
		void UpdateClone();
	}
}
