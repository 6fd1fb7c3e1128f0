// Stand-in for the scheduler's item color and brush helper (absent framework).
using System;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class ItemColorHelper {
		public ItemColorHelper(Action<Color> setColor, Action<Brush> setBrush, Action<string> setBrushName, Func<Color> getColor, Func<string> getBrushName) { }
		public ResourceBrushSchema BrushSchema { get; }
		public void SetColor(Color value, bool a) { }
		public void SetBrush(Brush value, bool a) { }
		public void SetBrushName(string value) { }
	}
}
