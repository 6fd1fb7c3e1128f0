/*
 * WPF-side helpers for a rich editor. GarsatorDataObject adapts a WPF IDataObject to the portable
 * data-object interface by forwarding every call. The static classes are independent and share no
 * state: one reads element positions with a zero fallback, one converts paddings, one sizes tab
 * grids and combo boxes to their widest content, one draws rotated text, and one copies a theme
 * name. RichEditStreamProvider opens streams from bytes, files, paths or URIs.
 */
#region Using Directives
using System;
using System.Collections;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Office.Utils;
using DevExpress.Portable;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using MathRect = System.Windows.Rect;
using MathSize = System.Windows.Size;
#endregion

namespace DevExpress.Office.Internal {
	/// <summary>
	/// Pure adapter: it keeps no state beyond the wrapped object, which the constructor requires to
	/// be non-null.
	/// </summary>
	public class GarsatorDataObject : DevExpress.Portable.Input.IPortableDataObject {
		readonly IDataObject dataObject;
		public GarsatorDataObject(IDataObject dataObject) {
			Guard.ArgumentNotNull(dataObject, "dataObject");
			this.dataObject = dataObject;
		}
		object DevExpress.Portable.Input.IPortableDataObject.GetData(string format, bool autoConvert) { return dataObject.GetData(format, autoConvert); }
		object DevExpress.Portable.Input.IPortableDataObject.GetData(Type format) { return dataObject.GetData(format); }
		object DevExpress.Portable.Input.IPortableDataObject.GetData(string format) { return dataObject.GetData(format); }
		bool DevExpress.Portable.Input.IPortableDataObject.GetDataPresent(string format, bool autoConvert) { return dataObject.GetDataPresent(format, autoConvert); }
		bool DevExpress.Portable.Input.IPortableDataObject.GetDataPresent(Type format) { return dataObject.GetDataPresent(format); }
		bool DevExpress.Portable.Input.IPortableDataObject.GetDataPresent(string format) { return dataObject.GetDataPresent(format); }
		string[] DevExpress.Portable.Input.IPortableDataObject.GetFormats(bool autoConvert) { return dataObject.GetFormats(autoConvert); }
		string[] DevExpress.Portable.Input.IPortableDataObject.GetFormats() { return dataObject.GetFormats(); }
		/// <summary>
		/// The portable signature puts autoConvert before data, while the WPF call expects it last,
		/// so the arguments are reordered here.
		/// </summary>
		void DevExpress.Portable.Input.IPortableDataObject.SetData(string format, bool autoConvert, object data) { dataObject.SetData(format, data, autoConvert); }
		void DevExpress.Portable.Input.IPortableDataObject.SetData(Type format, object data) { dataObject.SetData(format, data); }
		void DevExpress.Portable.Input.IPortableDataObject.SetData(string format, object data) { dataObject.SetData(format, data); }
		void DevExpress.Portable.Input.IPortableDataObject.SetData(object data) { dataObject.SetData(data); }
	}
	public static class FrameworkElementExtensionsSafe {
		public static Point GetPositionSafe(this FrameworkElement element) {
			// Measures relative to the visual parent, but only when that parent is a
			// FrameworkElement.
			return GetPositionSafe(element, element.GetParent() as FrameworkElement);
		}
		public static Point GetPositionSafe(this FrameworkElement element, FrameworkElement relativeTo) {
			// Any exception from MapPoint yields (0,0), so callers cannot tell a failure from an
			// element that really sits at the origin.
			try {
				return element.MapPoint(new Point(0, 0), relativeTo);
			}
			catch {
				return new Point(0, 0);
			}
		}
	}
	public static class PaddingExtensions {
		public static Thickness ToThickness(this PortablePadding padding) {
			return new Thickness(padding.Left, padding.Top, padding.Right, padding.Bottom);
		}
		public static PortablePadding ToPadding(this Thickness padding) {
			// The casts truncate toward zero, so a Thickness of 2.7 becomes 2 and 0.5 becomes 0; a
			// round trip through ToThickness loses fractions.
			return new PortablePadding((int)padding.Left, (int)padding.Top, (int)padding.Right, (int)padding.Bottom);
		}
	}
	public static class WidthMeasurer {
		public delegate string ItemTextAccessor(object item);
		/// <summary>
		/// Gives every grid the same width, namely the largest needed by any of them.
		/// </summary>
		public static void SetDesiredTabWidth(Grid[] tabGrids) {
			double actualWidth = GetDesiredTabWidth(tabGrids);
			foreach (Grid grid in tabGrids)
				grid.Width = actualWidth;
		}
		/// <summary>
		/// The first grid contributes its current ActualWidth without being measured. The rest are
		/// measured with infinite space so DesiredSize is their natural width. Example: first
		/// ActualWidth 120 and others desiring 90 and 140 give 140. Fewer than two grids throws.
		/// </summary>
		static double GetDesiredTabWidth(Grid[] tabGrids) {
			int gridCount = tabGrids.Length;
			if (gridCount <= 1)
				Exceptions.ThrowInvalidOperationException("Incorrect items count!");
			double result = tabGrids[0].ActualWidth;
			for (int i = 1; i < gridCount; i++) {
				Grid element = tabGrids[i];
				element.Measure(new MathSize(double.PositiveInfinity, double.PositiveInfinity));
				result = Math.Max(result, element.DesiredSize.Width);
			}
			return result;
		}
		public static void SetDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource) {
			comboBox.Width = MeasureDesiredWidth(comboBox, itemSource);
		}
		public static void SetDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource, ItemTextAccessor getText) {
			comboBox.Width = MeasureDesiredWidth(comboBox, itemSource, getText);
		}
		public static void SetDesiredWidth(ComboBoxEdit comboBox1, ComboBoxEdit comboBox2, IEnumerable itemSource1, IEnumerable itemSource2) {
			SetDesiredWidth(new ComboBoxEdit[] { comboBox1, comboBox2 }, new IEnumerable[] { itemSource1, itemSource2 });
		}
		/// <summary>
		/// Both arrays must have the same length. Each box is measured with its own items, then all
		/// get the maximum. Empty arrays set nothing.
		/// </summary>
		public static void SetDesiredWidth(ComboBoxEdit[] comboBoxes, IEnumerable[] itemSources) {
			double width = 0;
			int count = comboBoxes.Length;
			if (count != itemSources.Length)
				Exceptions.ThrowInvalidOperationException("Incorrect items count!");
			for (int i = 0; i < count; i++)
				width = Math.Max(width, MeasureDesiredWidth(comboBoxes[i], itemSources[i]));
			for (int i = 0; i < count; i++)
				comboBoxes[i].Width = width;
		}
		public static void SetDesiredWidth(ComboBoxEdit[] comboBoxes, IEnumerable itemSource) {
			// Only the first box's font is used for measuring, so an empty array fails on the
			// index.
			double width = MeasureDesiredWidth(comboBoxes[0], itemSource);
			foreach (ComboBoxEdit comboBox in comboBoxes)
				comboBox.Width = width;
		}
		static double MeasureDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource) {
			return MeasureDesiredWidth(comboBox, itemSource, item => item.ToString());
		}
		static double MeasureDesiredWidth(ComboBoxEdit comboBox, IEnumerable itemSource, ItemTextAccessor getText) {
			// Selecting the widest item makes the measured desired size include that text. The
			// selection is left in place afterwards.
			comboBox.SelectedItem = FindBiggestItem(comboBox, itemSource, getText);
			comboBox.Measure(new MathSize(double.PositiveInfinity, double.PositiveInfinity));
			// MinWidth acts as a floor when the desired width is smaller.
			return Math.Max(comboBox.MinWidth, comboBox.DesiredSize.Width);
		}
		/// <summary>
		/// Width of the text in the control's font, for the current UI culture and left-to-right
		/// flow; the brush does not affect the width.
		/// </summary>
		public static double MeasureTextWidth(Control control, string text) {
			Typeface typeface = new Typeface(control.FontFamily, control.FontStyle, control.FontWeight, control.FontStretch);
			FormattedText formattedText = new FormattedText(text, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, control.FontSize, Brushes.Black);
			return formattedText.Width;
		}
		static object FindBiggestItem(ComboBoxEdit comboBox, IEnumerable itemSource, ItemTextAccessor getText) {
			object result = null;
			double maxWidth = 0;
			foreach (object item in itemSource) {
				double width = MeasureTextWidth(comboBox, getText(item));
				// The strict comparison keeps the first of several equally wide items. An empty
				// source, or one where all texts measure zero, returns null.
				if (width > maxWidth) {
					result = item;
					maxWidth = width;
				}
			}
			return result;
		}
	}
	public class RichEditStreamProvider : StreamProvider {
		/// <summary>
		/// Byte arrays are wrapped in memory; FileInfo is opened read-only with ReadWrite sharing
		/// so files already open elsewhere can still be read; anything else goes to the base
		/// provider.
		/// </summary>
		public override Stream GetStream(object source) {
			byte[] bytes = source as byte[];
			if (bytes != null)
				return new MemoryStream(bytes);
			FileInfo fileInfo = source as FileInfo;
			if (fileInfo != null)
				return fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			return base.GetStream(source);
		}
		protected override Stream GetStream(string path) {
			// If opening as a file fails for any reason, the path is retried as a URI. A string
			// that is not a valid URI yields null.
			try {
				return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			}
			catch {
				Uri uri;
				if (Uri.TryCreate(path, UriKind.RelativeOrAbsolute, out uri))
					return GetStream(uri);
			}
			return null;
		}
	}
	public static class DrawingContextExtensions {
		/// <summary>
		/// Draws text rotated by angle degrees so that its rotated bounding box is aligned to
		/// origin by halign and valign. The width excludes the leading overhang.
		/// </summary>
		public static void DrawRotatedString(this DrawingContext drawing_context, FormattedText formatted_text, Point origin, double angle, VerticalAlignment valign, TextAlignment halign) {
			double width = formatted_text.Width - formatted_text.OverhangLeading;
			double height = formatted_text.Height;
			TranslateTransform translate = new TranslateTransform();
			// Moves the text so the point it rotates about lies at its vertical middle, with a
			// horizontal offset chosen by the text's own TextAlignment.
			translate.Y = -height / 2;
			if (formatted_text.TextAlignment == TextAlignment.Left || formatted_text.TextAlignment == TextAlignment.Justify)
				translate.X = -width / 2;
			else if (formatted_text.TextAlignment == TextAlignment.Right)
				translate.X = width / 2;
			else
				translate.X = 0;
			RotateTransform rotateTransform = new RotateTransform(angle);
			// The unrotated box is placed where the text's alignment puts it, then rotated to get
			// its axis-aligned size. Example: width 100, height 20 at 90 degrees gives a 20 by 100
			// box, so halign Left shifts right by 10.
			MathRect bounds = new MathRect(0, 0, width, height);
			if (formatted_text.TextAlignment == TextAlignment.Center)
				bounds.X -= width / 2;
			else if (formatted_text.TextAlignment == TextAlignment.Right)
				bounds.X -= width;
			MathRect resultRect = rotateTransform.TransformBounds(bounds);
			TranslateTransform painterTransform = new TranslateTransform(origin.X, origin.Y);
			if (halign == TextAlignment.Left)
				painterTransform.X += resultRect.Width / 2;
			else if (halign == TextAlignment.Right)
				painterTransform.X -= resultRect.Width / 2;
			if (valign == VerticalAlignment.Top)
				painterTransform.Y += resultRect.Height / 2;
			else if (valign == VerticalAlignment.Bottom)
				painterTransform.Y -= resultRect.Height / 2 - height;
			else if (valign == VerticalAlignment.Center)
				painterTransform.Y += height / 2;
			// The last pushed transform applies first to drawn content: translate, then rotate,
			// then move to origin.
			drawing_context.PushTransform(painterTransform);
			drawing_context.PushTransform(rotateTransform);
			drawing_context.PushTransform(translate);
			try {
				drawing_context.DrawText(formatted_text, new Point(0, 0));
			}
			finally {
				// The three pops match the three pushes and run even if DrawText throws, so the
				// context is left as it was found.
				drawing_context.Pop();
				drawing_context.Pop();
				drawing_context.Pop();
			}
		}
	}
	public static class DependencyObjectExtensions {
		public static void InheritTheme(this DependencyObject obj, DependencyObject owner) {
			ThemeTreeWalker treeWalker = ThemeManager.GetTreeWalker(owner);
			// The owner's tree walker is preferred; otherwise its ThemeName property is read. A
			// null or empty name leaves obj's theme untouched.
			string themeName = treeWalker != null ? treeWalker.ThemeName : owner.GetValue(ThemeManager.ThemeNameProperty) as string;
			if (!String.IsNullOrEmpty(themeName))
				ThemeManager.SetThemeName(obj, themeName);
		}
	}
}
