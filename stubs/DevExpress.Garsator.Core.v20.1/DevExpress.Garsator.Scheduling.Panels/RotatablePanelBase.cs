// Stand-in for the scheduler's rotatable panel base, which the part's sources lack (absent framework).
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	/// <summary>
	/// OrientationProperty is never registered and stays null, so getting or setting Orientation
	/// throws ArgumentNullException. Every other member does nothing or returns a zero Size, Rect
	/// or double, or false.
	/// </summary>
	public abstract class RotatablePanelBase : Panel {
		public static readonly DependencyProperty OrientationProperty;
		public Orientation Orientation {
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
		protected virtual Orientation LogicalOrientation { get { return default; } }
		protected bool OrientationEqualsLogicalOrientation { get { return default; } }
		protected virtual void OnOrientationChanged(Orientation oldValue, Orientation newValue) { }
		protected virtual Size BeforeMeasureOverride(Size availableSize) { return default; }
		protected virtual Size MeasureOverrideCore(Size availableSize) { return default; }
		protected virtual Size AfterMeasureOverride(Size availableSize) { return default; }
		protected virtual Rect BeforeArrangeOverride(Rect availableRect) { return default; }
		protected virtual Rect ArrangeOverrideCore(Rect availableRect) { return default; }
		protected virtual Rect AfterArrangeOverride(Rect availableRect) { return default; }
		protected virtual void MeasureChild(FrameworkElement child, Size availableSize) { }
		protected virtual void ArrangeChild(FrameworkElement child, Rect rect) { }
		protected Size GetDesiredSize(FrameworkElement child, bool a) { return default; }
		public static Size ValidateMeasureSize(Size size) { return default; }
		public static class StretchHelper {
			public static double GetScaledSize(double size) { return default; }
			public static Size GetScaledSize(Size size) { return default; }
			public static double GetStretchedSize(double itemMinSize, double availableSize, int count, int index) { return default; }
			public static double GetStretchedSize(double itemMinSize, double availableSize, double count, double index) { return default; }
		}
	}
}
