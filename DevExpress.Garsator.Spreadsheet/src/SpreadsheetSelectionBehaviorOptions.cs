/*
 * Exposes the selection settings of a SpreadsheetSelectionOptions Source as five WPF dependency
 * properties: three bool flags and two enum modes. Unlike the capability-based option classes,
 * each property here has its own type and default, so UpdateSourceProperties casts each
 * GetDefaultValue result to that property's type. Changes made on this object flow to Source
 * through the change callbacks and UpdateSourceProperty, while UpdateProperty and
 * UpdateAllProperties set the dependency properties with SetCurrentValue.
 */
using System;
using System.Windows;
using DevExpress.XtraSpreadsheet;
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetSelectionBehaviorOptions : SpreadsheetOptionsBase<SpreadsheetSelectionOptions> {
		public static readonly DependencyProperty AllowMultiSelectionProperty;
		public static readonly DependencyProperty AllowExtendSelectionProperty;
		public static readonly DependencyProperty ShowSelectionModeProperty;
		public static readonly DependencyProperty MoveActiveCellModeProperty;
		public static readonly DependencyProperty HideSelectionProperty;
		/// <summary>
		/// AllowMultiSelection and AllowExtendSelection default to true, HideSelection to false,
		/// and the two enum properties to ShowSelectionMode.Always and
		/// MoveActiveCellModeOnEnterPress.Down. Each callback casts e.NewValue to the type given to
		/// Register, so changing a property's type also means changing its callback cast, its
		/// wrapper and its cast in UpdateSourceProperties.
		/// </summary>
		static SpreadsheetSelectionBehaviorOptions() {
			{
				Type ownerType = typeof(SpreadsheetSelectionBehaviorOptions);
				AllowMultiSelectionProperty = DependencyProperty.Register("AllowMultiSelection", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnAllowMultiSelectionChanged((bool)e.NewValue)));
				AllowExtendSelectionProperty = DependencyProperty.Register("AllowExtendSelection", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnAllowExtendSelectionChanged((bool)e.NewValue)));
				ShowSelectionModeProperty = DependencyProperty.Register("ShowSelectionMode", typeof(ShowSelectionMode), ownerType, new FrameworkPropertyMetadata(ShowSelectionMode.Always, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnShowSelectionModeChanged((ShowSelectionMode)e.NewValue)));
				MoveActiveCellModeProperty = DependencyProperty.Register("MoveActiveCellMode", typeof(MoveActiveCellModeOnEnterPress), ownerType, new FrameworkPropertyMetadata(MoveActiveCellModeOnEnterPress.Down, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnMoveActiveCellModeChanged((MoveActiveCellModeOnEnterPress)e.NewValue)));
				HideSelectionProperty = DependencyProperty.Register("HideSelection", typeof(bool), ownerType, new FrameworkPropertyMetadata(false, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnHideSelectionChanged((bool)e.NewValue)));
			}
		}
		/// <summary>
		/// Each wrapper casts GetValue to the registered type; if the two types drift apart, the
		/// code still compiles but the cast fails at run time.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets whether end-users can select multiple shapes or ranges in a worksheet. This is a dependency property.")]
		public bool AllowMultiSelection { get { return (bool)GetValue(AllowMultiSelectionProperty); } set { SetValue(AllowMultiSelectionProperty, value); } }
		[System.ComponentModel.Description("Gets or sets whether end-users are allowed to extend selection in a worksheet by dragging or using arrow keys.")]
		public bool AllowExtendSelection { get { return (bool)GetValue(AllowExtendSelectionProperty); } set { SetValue(AllowExtendSelectionProperty, value); } }
		[System.ComponentModel.Description("Gets or sets whether the selection should be highlighted when the SpreadsheetControl is in the unfocused state. This is a dependency property.")]
		public ShowSelectionMode ShowSelectionMode { get { return (ShowSelectionMode)GetValue(ShowSelectionModeProperty); } set { SetValue(ShowSelectionModeProperty, value); } }
		[System.ComponentModel.Description("Specifies the direction in which an active cell moves on pressing the ENTER key. This is a dependency property.")]
		public MoveActiveCellModeOnEnterPress MoveActiveCellMode { get { return (MoveActiveCellModeOnEnterPress)GetValue(MoveActiveCellModeProperty); } set { SetValue(MoveActiveCellModeProperty, value); } }
		[System.ComponentModel.Description("Gets or sets whether a selection is highlighted. This is a dependency property.")]
		public bool HideSelection { get { return (bool)GetValue(HideSelectionProperty); } set { SetValue(HideSelectionProperty, value); } }
		/// <summary>
		/// Fires only when the effective value changes. For example, setting AllowMultiSelection to
		/// true while it is already true raises no callback, and nothing is passed to
		/// UpdateSourceProperty.
		/// </summary>
		void OnAllowMultiSelectionChanged(bool value) {
			UpdateSourceProperty(() => Source.AllowMultiSelection = value);
		}
		void OnAllowExtendSelectionChanged(bool value) {
			UpdateSourceProperty(() => Source.AllowExtendSelection = value);
		}
		void OnShowSelectionModeChanged(ShowSelectionMode value) {
			UpdateSourceProperty(() => Source.ShowSelectionMode = value);
		}
		void OnMoveActiveCellModeChanged(MoveActiveCellModeOnEnterPress value) {
			UpdateSourceProperty(() => Source.MoveActiveCellMode = value);
		}
		void OnHideSelectionChanged(bool value) {
			UpdateSourceProperty(() => Source.HideSelection = value);
		}
		/// <summary>
		/// Writes only the properties that differ from their defaults. If GetDefaultValue returns
		/// the registered defaults, AllowMultiSelection = false differs from true and is assigned
		/// to Source, while AllowMultiSelection = true is skipped and Source keeps its own value;
		/// HideSelection is written only when it is true. The enum properties follow the same rule
		/// against Always and Down.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(AllowMultiSelection != (bool)GetDefaultValue(AllowMultiSelectionProperty))
				Source.AllowMultiSelection = AllowMultiSelection;
			if(AllowExtendSelection != (bool)GetDefaultValue(AllowExtendSelectionProperty))
				Source.AllowExtendSelection = AllowExtendSelection;
			if(ShowSelectionMode != (ShowSelectionMode)GetDefaultValue(ShowSelectionModeProperty))
				Source.ShowSelectionMode = ShowSelectionMode;
			if(MoveActiveCellMode != (MoveActiveCellModeOnEnterPress)GetDefaultValue(MoveActiveCellModeProperty))
				Source.MoveActiveCellMode = MoveActiveCellMode;
			if(HideSelection != (bool)GetDefaultValue(HideSelectionProperty))
				Source.HideSelection = HideSelection;
		}
		/// <summary>
		/// Dispatches on the registered names, and unmatched names are ignored. The value must
		/// match the property's type, bool or the relevant enum, or SetCurrentValue rejects it.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == nameof(AllowMultiSelection)) {
				SetCurrentValue(AllowMultiSelectionProperty, value);
			} else if(propertyName == nameof(AllowExtendSelection)) {
				SetCurrentValue(AllowExtendSelectionProperty, value);
			} else if(propertyName == nameof(ShowSelectionMode)) {
				SetCurrentValue(ShowSelectionModeProperty, value);
			} else if(propertyName == nameof(MoveActiveCellMode)) {
				SetCurrentValue(MoveActiveCellModeProperty, value);
			} else if(propertyName == nameof(HideSelection)) {
				SetCurrentValue(HideSelectionProperty, value);
			}
		}
		/// <summary>
		/// Each assignment here fires its change callback, which writes the same value back to
		/// Source through UpdateSourceProperty; SetCurrentValue keeps any bindings in place.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(AllowMultiSelectionProperty, Source.AllowMultiSelection);
			SetCurrentValue(AllowExtendSelectionProperty, Source.AllowExtendSelection);
			SetCurrentValue(ShowSelectionModeProperty, Source.ShowSelectionMode);
			SetCurrentValue(MoveActiveCellModeProperty, Source.MoveActiveCellMode);
			SetCurrentValue(HideSelectionProperty, Source.HideSelection);
		}
	}
}
