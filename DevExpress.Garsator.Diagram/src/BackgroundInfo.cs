/*
 * Immutable value holders describing paper size and page layout for the diagram. PageSizeInfo
 * pairs a paper kind with its size info and builds a display name once, in the constructor, which
 * ToString returns. BackgroundInfo keeps the padding as given and also a scaled copy. PageInfo
 * adds a page rectangle and an index. Both classes compare by value using the unscaled padding and
 * the scale, so the scaled Padding never takes part in equality.
 */
namespace DevExpress.Garsator.Diagram {
	using System;
	using System.Windows;
	using DevExpress.Utils;
	using DevExpress.Garsator.Diagram.Native;
	public class PageSizeInfo : ImmutableObject {
		public DevExpress.Diagram.Core.PaperSizeInfo PaperSizeInfo { get; private set; }
		public System.Drawing.Printing.PaperKind PaperKind { get; private set; }
		public string Name { get; private set; }
		public PageSizeInfo(System.Drawing.Printing.PaperKind paperKind, DevExpress.Diagram.Core.PaperSizeInfo paperSizeInfo) {
			this.PaperSizeInfo = paperSizeInfo;
			this.PaperKind = paperKind;
			this.Name = GetName(paperKind);
		}
		/// <summary>
		/// The name is the paper kind's display string followed by whatever the size calculator
		/// returns for this kind when given the " {0}" pattern.
		/// </summary>
		static string GetName(System.Drawing.Printing.PaperKind paperKind) {
			string name = DevExpress.Diagram.Core.Native.PaperKindHelper.GetPaperKindString(paperKind);
			string format = DevExpress.Diagram.Core.Native.PaperSizeCalculator.GetForcedKindsPrefix(paperKind, " {0}");
			return name + format;
		}
		public override string ToString() {
			return Name;
		}
	}
	public class BackgroundInfo : ImmutableObject {
		public Thickness OriginPadding { get; }
		public Thickness Padding { get; }
		public double Scale { get; }
		/// <summary>
		/// OriginPadding keeps the padding exactly as passed, and Padding holds the result of
		/// scaling it by scale. With the default scale of 1.0 the caller's padding is stored in
		/// both.
		/// </summary>
		public BackgroundInfo(Thickness padding, double scale = 1.0) {
			this.OriginPadding = padding;
			this.Padding = padding.Scale(scale);
			this.Scale = scale;
		}
		public override bool Equals(object obj) {
			if(obj == null || !(obj is BackgroundInfo))
				return false;
			if(ReferenceEquals(this, obj))
				return true;
			BackgroundInfo info = (BackgroundInfo)obj;
			// Padding is left out because it is derived from OriginPadding and Scale. GetHashCode
			// combines the same two values, so equal instances hash alike.
			return OriginPadding.Equals(info.OriginPadding) && Scale.Equals(info.Scale);
		}
		public override int GetHashCode() {
			return HashCodeHelper.Calculate(OriginPadding.GetHashCode(), Scale.GetHashCode());
		}
	}
	public class PageInfo : BackgroundInfo {
		public int Index { get; private set; }
		public double Left { get; private set; }
		public double Top { get; private set; }
		public double Width { get; private set; }
		public double Height { get; private set; }
		public PageInfo(double left, double top, double width, double height, Thickness padding, int index, double scale = 1.0) : base(padding, scale) {
			this.Left = left;
			this.Top = top;
			this.Width = width;
			this.Height = height;
			this.Index = index;
		}
		public PageInfo(Rect rect, Thickness padding, int index, double scale = 1.0) : this(rect.Left, rect.Top, rect.Width, rect.Height, padding, index, scale) { }
		/// <summary>
		/// Objects that are not PageInfo are rejected, so a PageInfo called with a plain
		/// BackgroundInfo returns false even when padding and scale match.
		/// </summary>
		public override bool Equals(object obj) {
			if(obj == null || !(obj is PageInfo))
				return false;
			if(ReferenceEquals(this, obj))
				return true;
			PageInfo info = (PageInfo)obj;
			return OriginPadding.Equals(info.OriginPadding) && Scale.Equals(info.Scale) && Index.Equals(info.Index) && Left.Equals(info.Left) && Top.Equals(info.Top) && Width.Equals(info.Width) && Height.Equals(info.Height);
		}
		public override int GetHashCode() {
			// base.GetHashCode folds in OriginPadding and Scale, so the hash covers every value
			// that Equals compares.
			return HashCodeHelper.Calculate(Left.GetHashCode(), Top.GetHashCode(), Width.GetHashCode(), Height.GetHashCode(), Index, base.GetHashCode());
		}
	}
}
