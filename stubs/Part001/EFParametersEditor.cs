// Stand-in for the part's own EF parameters editor (src/Native/Editors/EFParametersEditor.cs), built only while that file is not joined.
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class EFParametersEditor : Control {
		public event RenameParameterEventHandler RenameParameter;
	}
}
