/*
 * Lays out band headers and column headers for printed grid output. PrintBandsPanel creates a
 * TextEdit for each band and tags the band with itself through the attached Panel property. It
 * also raises RenderSizeChanged whenever its size changes. A band hidden from the bands panel gets
 * a merge height: the code walks up through parents found in BandsDictionary and adds up the
 * rendered heights of the hidden ones. PrintBandsColumnsPanel takes widths from the print cell
 * info of its row data. Its nested provider repeats the upward walk through the panel tagged on
 * the band.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Shapes;
using DevExpress.Mvvm.UI.Interactivity;
using System.Windows;
using DevExpress.Data;
using DevExpress.Printing;
using DevExpress.XtraPrinting;
using DevExpress.Garsator.Grid.Printing;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Editors;
using System.Windows.Threading;
using DevExpress.Data.Printing;
namespace DevExpress.Garsator.Grid {
	public class PrintBandsPanel : BandsPanelBase {
		/// <summary>
		/// Raised after base handling of each render size change; PrintBandsPanelBehavior
		/// subscribes to it.
		/// </summary>
		internal event EventHandler<SizeChangedInfoEventArgs> RenderSizeChanged;
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);
			if (RenderSizeChanged != null)
				RenderSizeChanged(this, new SizeChangedInfoEventArgs(sizeInfo));
		}
		/// <summary>
		/// CreateBandElement attaches this to each band, so code that holds only a band, such as
		/// the column panel's merge height provider, can reach this panel and its BandsDictionary.
		/// </summary>
		public static readonly DependencyProperty PanelProperty =
			DependencyProperty.RegisterAttached("Panel", typeof(PrintBandsPanel), typeof(PrintBandsPanel),
				new PropertyMetadata(null));
		public static PrintBandsPanel GetPanel(DependencyObject obj) {
			return (PrintBandsPanel)obj.GetValue(PanelProperty);
		}
		public static void SetPanel(DependencyObject obj, PrintBandsPanel value) {
			obj.SetValue(PanelProperty, value);
		}
		protected override FrameworkElement CreateBandElement(BandBase band) {
			// Without this tag GetPanel returns null for the band, and the column panel's provider
			// stops and adds no height for it.
			SetPanel(band, this);
			PrintCellInfo printCellInfo = GridPrintingHelper.GetPrintCellInfo(band);
			TextEdit result = new TextEdit() {
				Style = printCellInfo.PrintColumnHeaderStyle,
			};
			// The caption comes from the PrintCellInfo attached to the band, which is reached
			// through the DataContext set below. OneWay means nothing is written back to that
			// info.
			result.SetBinding(TextEdit.EditValueProperty,
				new Binding() { Path = new PropertyPath("(0).HeaderCaption", GridPrintingHelper.PrintCellInfoProperty),
								Mode = BindingMode.OneWay });
			result.Style = printCellInfo.PrintColumnHeaderStyle;
			result.DataContext = band;
			return result;
		}
		protected override double GetBandWidth(BandBase band) {
			return GridPrintingHelper.GetPrintCellInfo(band).PrintColumnWidth;
		}
		/// <summary>
		/// Linear search over the dictionary: returns the first band whose VisibleBands contains
		/// the given band. Returns null for a null band, a missing dictionary or a band with no
		/// parent in it.
		/// </summary>
		internal BandBase FindParent(BandBase band) {
			if (band == null || BandsDictionary == null)
				return null;
			foreach (KeyValuePair<DevExpress.Garsator.Grid.BandBase, System.Windows.FrameworkElement> kv in BandsDictionary) {
				BandBase cBand = kv.Key;
				if (cBand == null || cBand.VisibleBands == null || cBand.VisibleBands.Count == 0)
					continue;
				foreach (BandBase band2 in cBand.VisibleBands) {
					if (band2 == band)
						return cBand;
				}
			}
			return null;
		}
		/// <summary>
		/// A band counts as shown when it has no print band info or no origination band; otherwise
		/// the origination band's ActualShowInBandsPanel decides.
		/// </summary>
		internal static bool GetActualShowInBandsPanel(BandBase band) {
			PrintBandInfo printBandInfo = GridPrintingHelper.GetPrintBandInfo(band);
			return printBandInfo == null || printBandInfo.OriginationBand == null ? true : printBandInfo.OriginationBand.ActualShowInBandsPanel;
		}
		/// <summary>
		/// A shown band merges nothing. For a hidden band the sum starts at its parent, so the
		/// band's own element is not counted.
		/// </summary>
		protected override double GetActualMergeHeight(BandBase band) {
			if (!GetActualShowInBandsPanel(band))
				return 0;
			return GetMergeHeight(FindParent(band));
		}
		/// <summary>
		/// Adds the ActualHeight of each band's element while climbing through hidden bands,
		/// stopping at the first shown band or the root. Example: hidden parent B with a 20 high
		/// element under shown A gives 20. ActualHeight is read, so the sum reflects the last
		/// layout.
		/// </summary>
		protected override double GetMergeHeight(BandBase band) {
			if (band == null)
				return 0;
			double result = 0;
			while (band != null && !GetActualShowInBandsPanel(band)) {
				FrameworkElement bandElement = null;
				BandsDictionary.TryGetValue(band, out bandElement);
				result += bandElement != null ? bandElement.ActualHeight : 0;
				band = FindParent(band);
			}
			return result;
		}
	}
	public class PrintBandsColumnsPanel : BandsNoneDropPanel {
		/// <summary>
		/// DataContext must be a RowContent, or the cast throws.
		/// </summary>
		internal ColumnsRowDataBase RowData {
			get { return ((RowContent)DataContext).Content as ColumnsRowDataBase; }
		}
		protected DevExpress.Garsator.Grid.Printing.PrintingDataTreeBuilder TreeBuilder {
			get { return RowData.treeBuilder as DevExpress.Garsator.Grid.Printing.PrintingDataTreeBuilder; }
		}
		protected override DataViewBase View {
			get { return RowData.View; }
		}
		protected override bool ExtendRowMarginControlHeight { get { return false; } }
		/// <summary>
		/// Print width plus the tree indent, e.g. width 100 with row level 2 and indent 16 gives
		/// 100 + 32 = 132 for the tree column.
		/// </summary>
		protected internal override double GetColumnWidth(DevExpress.Garsator.Grid.ColumnBase column) {
			GridColumnData data = RowData.GetCellDataByColumn(column);
			return GridPrintingHelper.GetPrintCellInfo(data).PrintColumnWidth + GetTreeColumnOffset(column);
		}
		protected internal override double GetBandWidth(BandBase band) {
			return GridPrintingHelper.GetPrintCellInfo(band).PrintColumnWidth;
		}
		protected override BandsColumnHeadersPanel.IMergeHeightProvider CreateMergeHeightProvider() {
			// IsFooterPanel is copied when the provider is created; a later change reaches only
			// providers created afterwards.
			return new BandPrintMergeHeightProvider() { IsFooterPanel = IsFooterPanel };
		}
		public bool IsFooterPanel {
			get; set;
		}
		class BandPrintMergeHeightProvider : BandsColumnHeadersPanel.IMergeHeightProvider {
			internal bool IsFooterPanel {get; set;}
			/// <summary>
			/// Unlike PrintBandsPanel.GetMergeHeight, this sum includes the band's own element. It
			/// also flags the header cells under each hidden band it passes, via
			/// SetHasNotParentBand. Footer panels and untagged bands give 0.
			/// </summary>
			public double GetMergeHeight(BandBase band) {
				if (band == null)
					return 0;
				if (PrintBandsPanel.GetActualShowInBandsPanel(band))
					return 0;
				double result = 0;
				BandBase currentBand = band;
				while (currentBand != null && !PrintBandsPanel.GetActualShowInBandsPanel(currentBand)) {
					FrameworkElement bandElement = null;
					// The panel is looked up from the starting band on every pass, not from
					// currentBand.
					PrintBandsPanel panel = PrintBandsPanel.GetPanel(band);
					if(panel == null || IsFooterPanel)
						break;
					panel.BandsDictionary.TryGetValue(currentBand, out bandElement);
					result += bandElement != null ? bandElement.ActualHeight : 0;
					SetHasNotParentBand(currentBand);
					currentBand = panel.FindParent(currentBand);
				}
				return result;
			}
			/// <summary>
			/// Flags header cells under a band: its visible child bands when it has any, otherwise
			/// the columns of its origination band's first row, looked up in the panel's
			/// HeadersData. If RowContent or HeadersData is missing, nothing is flagged.
			/// </summary>
			static void SetHasNotParentBand(BandBase band) {
				PrintBandsPanel panel = PrintBandsPanel.GetPanel(band);
				if (panel == null)
					return;
				if (band.VisibleBands != null && band.VisibleBands.Count > 0) {
					foreach (System.Windows.DependencyObject db in band.VisibleBands) {
						PrintCellInfo printCellInfo = GridPrintingHelper.GetPrintCellInfo(db);
						if (printCellInfo != null)
							printCellInfo.HasNotParentBand = true;
					}
				}
				else {
					PrintBandInfo printBandInfo = GridPrintingHelper.GetPrintBandInfo(band);
					if (printBandInfo != null && printBandInfo.OriginationBand != null) {
						BandBase originationBand = printBandInfo.OriginationBand;
						RowContent rowContent = panel.DataContext as RowContent;
						if (rowContent == null)
							return;
						HeadersData headersData = rowContent.Content as HeadersData;
						if (headersData == null)
							return;
						if (originationBand.ActualRows != null && originationBand.ActualRows.Count > 0 && originationBand.ActualRows[0].Columns != null) {
							foreach (ColumnBase column in originationBand.ActualRows[0].Columns) {
								PrintCellInfo printColumnInfo = GridPrintingHelper.GetPrintCellInfo(headersData.GetCellDataByColumn(column, false, true));
								if (printColumnInfo != null)
									printColumnInfo.HasNotParentBand = true;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Only the tree column is indented, and only when the row comes from the printing tree
		/// builder, which supplies the row's level.
		/// </summary>
		protected internal override double GetTreeColumnOffset(DevExpress.Garsator.Grid.ColumnBase column) {
			if(TreeBuilder != null && View.IsTreeColumn(column))
				return TreeBuilder.GetActualRowLevel(RowData) * View.PrintRowIndentWidth;
			return 0;
		}
		protected internal override double GetHorizontalCorrection(DevExpress.Garsator.Grid.ColumnBase column) {
			return 0;
		}
	}
}
