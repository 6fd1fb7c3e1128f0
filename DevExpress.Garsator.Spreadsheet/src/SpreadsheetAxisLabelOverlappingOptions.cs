/*
 * Exposes four chart axis-label overlap settings as WPF dependency properties and mirrors them
 * onto a wrapped XtraSpreadsheet options object reached through Source. Values flow both ways.
 * Setting a property fires its changed callback, which hands a setter lambda for Source to
 * UpdateSourceProperty. UpdateProperty and UpdateAllProperties go the other way, copying Source
 * values into the dependency properties. UpdateSourceProperties pushes only the settings whose
 * values differ from their registered defaults.
 */
using DevExpress.XtraSpreadsheet;
using System;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet {

    /// <summary>
    /// The generic argument is the options type that Source refers to.
    /// </summary>
    public class SpreadsheetAxisLabelOverlappingOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetAxisLabelOverlappingOptions> {
        /// <summary>
        /// Registered default is true. WPF calls the changed callback only when the effective value
        /// actually changes, so assigning true to a fresh instance does not reach Source.
        /// </summary>
        public static readonly DependencyProperty AllowHideProperty = DependencyProperty.Register("AllowHide", typeof(Boolean), typeof(SpreadsheetAxisLabelOverlappingOptions), new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnAllowHideChanged((Boolean)e.NewValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets a value indicating whether to hide axis labels when resolving overlapping labels. This is a dependency property.")]
        public Boolean AllowHide {
            get {  return (Boolean)GetValue(AllowHideProperty); }
            set { SetValue(AllowHideProperty, value); }
        }
        /// <summary>
        /// Sends the new value to Source through UpdateSourceProperty instead of assigning it
        /// directly.
        /// </summary>
        void OnAllowHideChanged(Boolean value) {
            UpdateSourceProperty(() => Source.AllowHide = value);
        }
        public static readonly DependencyProperty AllowRotateProperty = DependencyProperty.Register("AllowRotate", typeof(Boolean), typeof(SpreadsheetAxisLabelOverlappingOptions), new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnAllowRotateChanged((Boolean)e.NewValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets a value indicating whether to rotate axis labels when resolving overlapping labels. This is a dependency property.")]
        public Boolean AllowRotate {
            get {  return (Boolean)GetValue(AllowRotateProperty); }
            set { SetValue(AllowRotateProperty, value); }
        }
        void OnAllowRotateChanged(Boolean value) {
            UpdateSourceProperty(() => Source.AllowRotate = value);
        }
        public static readonly DependencyProperty AllowStaggerProperty = DependencyProperty.Register("AllowStagger", typeof(Boolean), typeof(SpreadsheetAxisLabelOverlappingOptions), new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnAllowStaggerChanged((Boolean)e.NewValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets a value indicating whether to stagger axis labels when resolving overlapping labels. This is a dependency property.")]
        public Boolean AllowStagger {
            get {  return (Boolean)GetValue(AllowStaggerProperty); }
            set { SetValue(AllowStaggerProperty, value); }
        }
        void OnAllowStaggerChanged(Boolean value) {
            UpdateSourceProperty(() => Source.AllowStagger = value);
        }
        /// <summary>
        /// Default is 5. No validation or coercion is registered, so zero or negative values pass
        /// unchanged to Source.MinIndent.
        /// </summary>
        public static readonly DependencyProperty MinIndentProperty = DependencyProperty.Register("MinIndent", typeof(Int32), typeof(SpreadsheetAxisLabelOverlappingOptions), new FrameworkPropertyMetadata(5, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnMinIndentChanged((Int32)e.NewValue)));
        [System.ComponentModel.DescriptionAttribute("Gets or sets the minimum indent between adjacent axis labels when an overlap resolution algorithm is applied to them. This is a dependency property.")]
        public Int32 MinIndent {
            get {  return (Int32)GetValue(MinIndentProperty); }
            set { SetValue(MinIndentProperty, value); }
        }
        void OnMinIndentChanged(Int32 value) {
            UpdateSourceProperty(() => Source.MinIndent = value);
        }
        /// <summary>
        /// Copies only values that differ from the registered defaults, so settings left at their
        /// defaults keep whatever Source already holds. For example, MinIndent 5 is skipped, while
        /// MinIndent 8 is written.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(AllowHide != (Boolean)GetDefaultValue(AllowHideProperty)) Source.AllowHide = AllowHide;
            if(AllowRotate != (Boolean)GetDefaultValue(AllowRotateProperty)) Source.AllowRotate = AllowRotate;
            if(AllowStagger != (Boolean)GetDefaultValue(AllowStaggerProperty)) Source.AllowStagger = AllowStagger;
            if(MinIndent != (Int32)GetDefaultValue(MinIndentProperty)) Source.MinIndent = MinIndent;
        }
        /// <summary>
        /// Matches names by exact, case-sensitive string and stops at the first match. Unknown
        /// names are ignored. The value must already be of the property's type, because
        /// SetCurrentValue rejects a mismatched type.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if(propertyName == "AllowHide") { SetCurrentValue(AllowHideProperty, value); return; }
            if(propertyName == "AllowRotate") { SetCurrentValue(AllowRotateProperty, value); return; }
            if(propertyName == "AllowStagger") { SetCurrentValue(AllowStaggerProperty, value); return; }
            // This changed callback runs only if the value differs from the current one, which
            // avoids a redundant write back to Source.
            if(propertyName == "MinIndent") { SetCurrentValue(MinIndentProperty, value); return; }
        }
        /// <summary>
        /// Copies every Source value unconditionally, unlike UpdateSourceProperties, which filters
        /// out defaults.
        /// </summary>
        protected override void UpdateAllProperties() {
            // SetCurrentValue keeps any bindings in place, and each one fires its changed callback.
            SetCurrentValue(AllowHideProperty, Source.AllowHide);
            SetCurrentValue(AllowRotateProperty, Source.AllowRotate);
            SetCurrentValue(AllowStaggerProperty, Source.AllowStagger);
            // MinIndent comes last. The four settings are independent, and no step depends on
            // another.
            SetCurrentValue(MinIndentProperty, Source.MinIndent);
        }
    }
}
