/*
 * Shows a single date header text taken from a DateHeaderViewModel found in DataContext, picking
 * the first of the view model's candidate texts that fits the available width. The presenter owns
 * one FastTextBlock child, created in the constructor, that cannot be replaced afterwards. A
 * DataContext change hands the view model to the BindingController, which is built with Setup;
 * Setup only invalidates measure, so the text is chosen again in the next MeasureOverride. Arrange
 * then gives the text block the whole final size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Visual {
	[System.Windows.Markup.ContentPropertyAttribute]
	public class DateHeaderPresenter : Decorator {
		public static readonly DependencyProperty FontFamilyProperty;
		public static readonly DependencyProperty FontStyleProperty;
		public static readonly DependencyProperty FontWeightProperty;
		public static readonly DependencyProperty FontStretchProperty;
		public static readonly DependencyProperty FontSizeProperty;
		public static readonly DependencyProperty ForegroundProperty;
		public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
		public FontStyle FontStyle { get { return (FontStyle)GetValue(FontStyleProperty); } set { SetValue(FontStyleProperty, value); } }
		public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
		public FontStretch FontStretch { get { return (FontStretch)GetValue(FontStretchProperty); } set { SetValue(FontStretchProperty, value); } }
		public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
		public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
		static DateHeaderPresenter() {
			// Adds this type as an owner of the TextElement font and foreground properties, so
			// these are the same property identifiers, defaulting to TextElement's own default
			// values.
			DependencyPropertyRegistrator<DateHeaderPresenter>.New()
				.AddOwner(x => x.FontFamily, out FontFamilyProperty, TextElement.FontFamilyProperty, (FontFamily)TextElement.FontFamilyProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontStyle, out FontStyleProperty, TextElement.FontStyleProperty, (FontStyle)TextElement.FontStyleProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontWeight, out FontWeightProperty, TextElement.FontWeightProperty, (FontWeight)TextElement.FontWeightProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontStretch, out FontStretchProperty, TextElement.FontStretchProperty, (FontStretch)TextElement.FontStretchProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontSize, out FontSizeProperty, TextElement.FontSizeProperty, (double)TextElement.FontSizeProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.Foreground, out ForegroundProperty, TextElement.ForegroundProperty, (Brush)TextElement.ForegroundProperty.DefaultMetadata.DefaultValue);
		}
		BindingController<DateHeaderViewModel> BindingController { get; set; }
		public DateHeaderPresenter() {
			BindingController = new BindingController<DateHeaderViewModel>(Setup);
			// Assigned through base.Child because the Child override below throws.
			base.Child = TextBlock = new FastTextBlock();
		}
		public override UIElement Child {
			get { return base.Child; }
			// Any later attempt to set Child ends in InvalidOperationException, so the text block
			// created in the constructor is the child callers rely on.
			set { base.Child = value; throw new System.InvalidOperationException(); }
		}
		FastTextBlock TextBlock { get; set; }
		void Setup() {
			InvalidateMeasure();
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			// A DataContext that is not a DateHeaderViewModel yields null, and measure then
			// reports an empty size.
			if(e.Property == DataContextProperty)
				BindingController.ViewModel = DataContext as DateHeaderViewModel;
		}
		/// <summary>
		/// Candidates are tried in order; for example, with 100 available and widths 140 then 60,
		/// the second text is kept. The fit test is strict, so a text exactly 100 wide is rejected.
		/// If nothing fits, the last candidate stays in the block; an empty list leaves the
		/// previous text.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			if(BindingController.ViewModel == null) return new Size();
			var texts = BindingController.ViewModel.DisplayTexts;
			if(texts == null) {
				TextBlock.Text = null;
				TextBlock.Measure(avSize);
				return TextBlock.DesiredSize;
			}
			foreach(var item in texts) {
				TextBlock.Text = item; TextBlock.Measure(avSize);
				// MostDesiredSize is nullable and is read with .Value right after Measure, so
				// Measure must have set it.
				var ret = TextBlock.MostDesiredSize.Value;
				if(ret.Width < avSize.Width) {
					ret = this.TextBlock.DesiredSize; return ret;
				}
			}
			return TextBlock.DesiredSize;
		}
		protected override Size ArrangeOverride(Size avSize) {
			// Without a view model the child is not arranged, but the full size is still claimed.
			if(BindingController.ViewModel == null) return avSize;
			TextBlock.Arrange(new Rect(avSize));
			return avSize;
		}
	}
}
