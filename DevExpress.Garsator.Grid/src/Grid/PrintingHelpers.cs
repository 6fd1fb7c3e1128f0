/*
 * Value converters and a template selector used by grid printing templates to turn per-cell print
 * information into border thicknesses and header templates. Each converter receives a print-info
 * object (PrintCellInfo, PrintGroupRowCellInfo, HeadersData or a bands layout) through a binding
 * and returns a Thickness, template or template selection from its flags. When the input has an
 * unexpected type, most of them return an empty or zero Thickness. Every ConvertBack throws
 * NotImplementedException, so these converters only work in one-way bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using System.Drawing;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Grid.Printing;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
    /// <summary>
    /// Wraps the band a printed element comes from; the reference is set once in the constructor
    /// and exposed read-only.
    /// </summary>
    public class PrintBandInfo {
        BandBase originationBand;
        public PrintBandInfo(BandBase originationBand) {
            this.originationBand = originationBand;
        }
        public BandBase OriginationBand {
            get {
                return originationBand;
            }
        }
    }
    /// <summary>
    /// Expects exactly two bound values: the summary part name as a string and the HeadersData that
    /// supplies the fixed footer texts.
    /// </summary>
    public class FixedTotalSummaryBorderThicknessConverter : IMultiValueConverter {
        public Thickness BorderThickness { get; set; }
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Any other count or type of values falls through to an all-zero Thickness.
            if(values.Length == 2 && values[0] is string && values[1] is HeadersData) {
                var data = (HeadersData)values[1];
                var fixedFooterTextLeft = GridPrintingHelper.GetPrintFixedFooterTextLeft(data);
                var fixedFooterTextRight = GridPrintingHelper.GetPrintFixedFooterTextRight(data);
                string summaryPartName = values[0].ToString();
                // The left part gets a right edge only when the right fixed footer text is
                // present. With BorderThickness 1 on all sides and an empty right text this yields
                // (1,0,0,1). A null text compares unequal to string.Empty, so it counts as
                // present. The top is always 0.
                if(summaryPartName == "PART_EditLeft") {
                    return fixedFooterTextRight == string.Empty ? new Thickness(BorderThickness.Left, 0d, 0d, BorderThickness.Bottom) : new Thickness(BorderThickness.Left, 0d, BorderThickness.Right, BorderThickness.Bottom);
                } else if(summaryPartName == "PART_EditRight") {
                    // The right part always keeps its right edge and gets a left edge only when
                    // the left fixed footer text is empty; otherwise the left part's right edge
                    // already separates them.
                    return fixedFooterTextLeft == string.Empty ? new Thickness(BorderThickness.Left, 0d, BorderThickness.Right, BorderThickness.Bottom) : new Thickness(0d, 0d, BorderThickness.Right, BorderThickness.Bottom);
                }
            }
            return new Thickness();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// Shared header-cell border logic: subclasses decide the left and right edges, while the top
    /// and bottom are computed here from the same thickness value.
    /// </summary>
    public abstract class PrintHeaderBorderConverterBase : IValueConverter {
        protected abstract double CalcLeftBorder(PrintCellInfo cellInfo, int thicknessValue);
        protected abstract double CalcRightBorder(PrintCellInfo cellInfo, int thicknessValue);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            PrintCellInfo cellInfo = value as PrintCellInfo;
            if(cellInfo == null)
                return new Thickness();

            // Only a boxed int parameter is honoured. A string such as "2" written in XAML is not
            // an int, so the width falls back to 1.
            int thicknessValue = parameter is int ? (int)parameter : 1;
            // The top edge appears only for visible column headers that either have nothing above
            // them or have no parent band. For example, a header with an element above it and a
            // parent band gets top 0.
            double topBorderValue = cellInfo.IsColumnHeaderVisible && (!cellInfo.HasTopElement || cellInfo.HasNotParentBand) ?
                thicknessValue : 0;

            return new Thickness(CalcLeftBorder(cellInfo, thicknessValue), topBorderValue,
                CalcRightBorder(cellInfo,thicknessValue), thicknessValue);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
    public class PrintHeaderBorderConverter : PrintHeaderBorderConverterBase {
        /// <summary>
        /// The text part of the header drops its left edge when the image sits at the near side.
        /// </summary>
        protected override double CalcLeftBorder(PrintCellInfo cellInfo, int thicknessValue) {
            return (cellInfo.HeaderImage != null && cellInfo.ImageAlignment == StringAlignment.Near) ? 0 : thicknessValue;
        }
        protected override double CalcRightBorder(PrintCellInfo cellInfo, int thicknessValue) {
            // The right edge is drawn only on the rightmost cell, and even there it is dropped
            // when a far-aligned image takes that side.
            return cellInfo.IsRight && (cellInfo.HeaderImage == null || cellInfo.ImageAlignment != StringAlignment.Far) ?
                thicknessValue : 0;
        }
    }

    /// <summary>
    /// Image part of the header, complementary to PrintHeaderBorderConverter. A centered image in
    /// the rightmost cell with parameter 2 gets (2, top, 2, 2).
    /// </summary>
    public class PrintHeaderImageBorderConverter : PrintHeaderBorderConverterBase{
        protected override double CalcLeftBorder(PrintCellInfo cellInfo, int thicknessValue) {
            return cellInfo.ImageAlignment == StringAlignment.Near || cellInfo.ImageAlignment == StringAlignment.Center ?
                thicknessValue : 0;
        }

        protected override double CalcRightBorder(PrintCellInfo cellInfo, int thicknessValue) {
            return (cellInfo.ImageAlignment == StringAlignment.Far || cellInfo.ImageAlignment == StringAlignment.Center) && cellInfo.IsRight ?
                thicknessValue : 0;
        }
    }
    public class PrintHeaderTemplateSelector : DataTemplateSelector {
        public DataTemplate NearTemplate { get; set; }
        public DataTemplate CenterTemplate { get; set; }
        public DataTemplate FarTemplate { get; set; }

        /// <summary>
        /// The item must be a DependencyObject carrying a PrintCellInfo retrieved through
        /// GridPrintingHelper.GetPrintCellInfo; otherwise no template is chosen.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            PrintCellInfo cellInfo = null;

            if (item is DependencyObject) {
                cellInfo = GridPrintingHelper.GetPrintCellInfo((DependencyObject)item);
            }

            if(cellInfo == null)
                return null;

            switch (cellInfo.ImageAlignment) {
                case StringAlignment.Center:
                    return CenterTemplate;
                case StringAlignment.Far:
                    return FarTemplate;
                case StringAlignment.Near:
                // Near and any unlisted alignment share NearTemplate.
                default:
                    return NearTemplate;
            }
        }
    }
    public class PrintGroupSummaryBorderConverter : IValueConverter {
        public Thickness BorderThickness { get; set; }
        /// <summary>
        /// Top and bottom always come from BorderThickness; the cell info's flags gate only the
        /// left and right sides.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var printInfo = value as PrintGroupRowCellInfo;
            if(printInfo == null)
                return new Thickness(0);
            return new Thickness(printInfo.HasLeftBorder ? BorderThickness.Left : 0, BorderThickness.Top,
                printInfo.HasRightBorder ? BorderThickness.Right : 0, BorderThickness.Bottom);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
    public class PrintGroupPositionToBorderConverter : IValueConverter {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var printInfo = value as PrintGroupRowCellInfo;
            if(printInfo == null)
                return new Thickness(0d);
            // An empty left or right group summary value produces a 1-unit edge on that side, and
            // a filled one produces none.
            var leftGroupSummaryValue = printInfo.IsLeftGroupSummaryValueEmpty ? 1 : 0;
            var rightGroupSummaryValue = printInfo.IsRightGroupSummaryValueEmpty ? 1 : 0;

            // The Last position always keeps its right edge. None keeps only the bottom, and
            // Separator keeps only the right summary edge plus the bottom. An unlisted position
            // returns null rather than a Thickness.
            switch (printInfo.Position) {
                case PrintGroupCellPosition.Default:
                    return new Thickness(leftGroupSummaryValue, 0, rightGroupSummaryValue, 1);
                case PrintGroupCellPosition.Last:
                    return new Thickness(leftGroupSummaryValue, 0, 1, 1);
                case PrintGroupCellPosition.None:
                    return new Thickness(0, 0, 0, 1);
                case PrintGroupCellPosition.Separator:
                    return new Thickness(0, 0, rightGroupSummaryValue, 1);
                default:
                    return null;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
    public class PrintGroupPositionToBorderConverterInverted : IValueConverter {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var printInfo = value as PrintGroupRowCellInfo;
            if (printInfo == null)
                return new Thickness(0d);
            // Same position table as PrintGroupPositionToBorderConverter, but the flags are
            // reversed: a non-empty summary value draws the edge.
            var leftGroupSummaryValue = printInfo.IsLeftGroupSummaryValueEmpty ? 0 : 1;
            var rightGroupSummaryValue = printInfo.IsRightGroupSummaryValueEmpty ? 0 : 1;

            switch (printInfo.Position) {
                case PrintGroupCellPosition.Default:
                    return new Thickness(leftGroupSummaryValue, 0, rightGroupSummaryValue, 1);
                case PrintGroupCellPosition.Last:
                    return new Thickness(leftGroupSummaryValue, 0, 1, 1);
                case PrintGroupCellPosition.None:
                    return new Thickness(0, 0, 0, 1);
                case PrintGroupCellPosition.Separator:
                    return new Thickness(0, 0, rightGroupSummaryValue, 1);
                default:
                    return null;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
    public class PrintTotalSummaryCellConverter : IValueConverter {
        /// <summary>
        /// Defaults to 1 on every side through the backing field declared at the end of the class.
        /// </summary>
        public Thickness BorderThickness {
            get { return borderThickness; }
            set { borderThickness = value; }
        }
        public bool SkipEmptySummaries { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var printInfo = value as PrintCellInfo;
            if(printInfo == null)
                return new Thickness(0d);
            // When SkipEmptySummaries is set, a null, empty or whitespace-only summary text
            // removes the border entirely, top and bottom included.
            if(SkipEmptySummaries && string.IsNullOrWhiteSpace(printInfo.TotalSummaryText))
                return new Thickness(0d);
            // The left edge follows the cell's own visibility flag, and the right edge is drawn
            // only on the rightmost cell.
            double leftBorder = printInfo.IsTotalSummaryLeftBorderVisible ? BorderThickness.Left : 0;
            return new Thickness(leftBorder, BorderThickness.Top, printInfo.IsRight ? BorderThickness.Right : 0,
                BorderThickness.Bottom);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }

        Thickness borderThickness = new Thickness(1d);
    }
    public class BandsLayoutTemplateConverter : IValueConverter {
        public ControlTemplate TableViewTemplate { get; set; }
        public ControlTemplate BandedViewTemplate { get; set; }
        /// <summary>
        /// Any BandsLayoutBase instance, including derived layouts, selects the banded template. A
        /// null or any other value selects the table template.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var layout = value as BandsLayoutBase;
            if(layout != null)
                return BandedViewTemplate;
            return TableViewTemplate;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
