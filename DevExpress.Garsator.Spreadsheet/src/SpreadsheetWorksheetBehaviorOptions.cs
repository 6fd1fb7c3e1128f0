/*
 * Connects six worksheet-level permissions of a
 * DevExpress.XtraSpreadsheet.SpreadsheetWorksheetBehaviorOptions object, exposed as Source by the
 * base class, to WPF dependency properties. Edits on this side reach Source through change
 * callbacks that call UpdateSourceProperty with a setter lambda. Values from Source come in
 * through UpdateProperty for one named property, or through UpdateAllProperties for the whole set.
 * UpdateSourceProperties pushes only non-default values outward. Unlike the row and column
 * options, the set has Rename and TabColor in place of Resize and AutoFit.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using DevExpress.Garsator.Core;
    using DevExpress.XtraSpreadsheet;
    using System;
    using System.ComponentModel;
    using System.Windows;

    public class SpreadsheetWorksheetBehaviorOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetWorksheetBehaviorOptions> {
        /// <summary>
        /// Six static identifiers, each filled once by the static constructor. UpdateProperty looks
        /// each one up by the same string that was passed to Register.
        /// </summary>
        public static readonly DependencyProperty InsertProperty;
        public static readonly DependencyProperty DeleteProperty;
        public static readonly DependencyProperty RenameProperty;
        public static readonly DependencyProperty HideProperty;
        public static readonly DependencyProperty UnhideProperty;
        public static readonly DependencyProperty TabColorProperty;

        /// <summary>
        /// Each registration follows the same four steps: owner type, value type, metadata with
        /// default DocumentCapability.Default and a forwarding callback, then Register. A new
        /// property has to repeat all four and also needs matching entries in
        /// UpdateSourceProperties, UpdateProperty and UpdateAllProperties.
        /// </summary>
        static SpreadsheetWorksheetBehaviorOptions() {
            Type insertOwnerType = typeof(SpreadsheetWorksheetBehaviorOptions);
            Type insertPropertyType = typeof(DocumentCapability);
            PropertyMetadata insertMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetWorksheetBehaviorOptions)d).OnInsertChanged((DocumentCapability)e.NewValue);
            });
            InsertProperty = DependencyProperty.Register("Insert", insertPropertyType, insertOwnerType, insertMetadata);
            Type deleteOwnerType = typeof(SpreadsheetWorksheetBehaviorOptions);
            Type deletePropertyType = typeof(DocumentCapability);
            PropertyMetadata deleteMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetWorksheetBehaviorOptions)d).OnDeleteChanged((DocumentCapability)e.NewValue);
            });
            DeleteProperty = DependencyProperty.Register("Delete", deletePropertyType, deleteOwnerType, deleteMetadata);
            Type renameOwnerType = typeof(SpreadsheetWorksheetBehaviorOptions);
            Type renamePropertyType = typeof(DocumentCapability);
            PropertyMetadata renameMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetWorksheetBehaviorOptions)d).OnRenameChanged((DocumentCapability)e.NewValue);
            });
            RenameProperty = DependencyProperty.Register("Rename", renamePropertyType, renameOwnerType, renameMetadata);
            Type hideOwnerType = typeof(SpreadsheetWorksheetBehaviorOptions);
            Type hidePropertyType = typeof(DocumentCapability);
            PropertyMetadata hideMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetWorksheetBehaviorOptions)d).OnHideChanged((DocumentCapability)e.NewValue);
            });
            HideProperty = DependencyProperty.Register("Hide", hidePropertyType, hideOwnerType, hideMetadata);
            Type unhideOwnerType = typeof(SpreadsheetWorksheetBehaviorOptions);
            Type unhidePropertyType = typeof(DocumentCapability);
            PropertyMetadata unhideMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetWorksheetBehaviorOptions)d).OnUnhideChanged((DocumentCapability)e.NewValue);
            });
            UnhideProperty = DependencyProperty.Register("Unhide", unhidePropertyType, unhideOwnerType, unhideMetadata);
            Type tabColorOwnerType = typeof(SpreadsheetWorksheetBehaviorOptions);
            Type tabColorPropertyType = typeof(DocumentCapability);
            // TabColor is registered as a DocumentCapability like the rest, so it holds a
            // permission level rather than a color value.
            PropertyMetadata tabColorMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetWorksheetBehaviorOptions)d).OnTabColorChanged((DocumentCapability)e.NewValue);
            });
            TabColorProperty = DependencyProperty.Register("TabColor", tabColorPropertyType, tabColorOwnerType, tabColorMetadata);
        }

        [Description("Gets or sets the document's capability to insert new worksheets.  This is a dependency property.")]
        public DocumentCapability Insert {
            get { return (DocumentCapability)base.GetValue(InsertProperty); }
            set { base.SetValue(InsertProperty, value); }
        }

        [Description("Gets or sets the document's capability to delete worksheets. This is a dependency property.")]
        public DocumentCapability Delete {
            get { return (DocumentCapability)base.GetValue(DeleteProperty); }
            set { base.SetValue(DeleteProperty, value); }
        }

        [Description("Gets or sets the document's capability to rename worksheets. This is a dependency property.")]
        public DocumentCapability Rename {
            get { return (DocumentCapability)base.GetValue(RenameProperty); }
            set { base.SetValue(RenameProperty, value); }
        }

        [Description("Gets or sets the document's capability to hide worksheets. This is a dependency property.")]
        public DocumentCapability Hide {
            get { return (DocumentCapability)base.GetValue(HideProperty); }
            set { base.SetValue(HideProperty, value); }
        }

        [Description("Gets or sets the document's capability to unhide worksheets. This is a dependency property.")]
        public DocumentCapability Unhide {
            get { return (DocumentCapability)base.GetValue(UnhideProperty); }
            set { base.SetValue(UnhideProperty, value); }
        }

        /// <summary>
        /// The value controls whether the tab-color command may be used; the color itself is not
        /// stored in this class.
        /// </summary>
        [Description("Gets or sets the capability to use the DevExpress.XtraSpreadsheet.Commands.FormatTabColorCommand to change the color of the worksheet tabs. This is a dependency property.")]
        public DocumentCapability TabColor {
            get { return (DocumentCapability)base.GetValue(TabColorProperty); }
            set { base.SetValue(TabColorProperty, value); }
        }

        private void OnInsertChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Insert = value);
        }

        private void OnDeleteChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Delete = value);
        }

        private void OnRenameChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Rename = value);
        }

        private void OnHideChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Hide = value);
        }

        private void OnUnhideChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Unhide = value);
        }

        /// <summary>
        /// Assigns the permission to Source.TabColor through UpdateSourceProperty, exactly as the
        /// other five handlers do for their own properties.
        /// </summary>
        private void OnTabColorChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.TabColor = value);
        }

        /// <summary>
        /// Only properties that differ from their GetDefaultValue result are written to Source, so
        /// leaving a property at Default keeps whatever Source held for it. With Rename and
        /// TabColor changed and the others left alone, for example, only Source.Rename and
        /// Source.TabColor are assigned, in that order.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if (this.Insert != (DocumentCapability)base.GetDefaultValue(InsertProperty)) {
                base.Source.Insert = this.Insert;
            }
            if (this.Delete != (DocumentCapability)base.GetDefaultValue(DeleteProperty)) {
                base.Source.Delete = this.Delete;
            }
            if (this.Rename != (DocumentCapability)base.GetDefaultValue(RenameProperty)) {
                base.Source.Rename = this.Rename;
            }
            if (this.Hide != (DocumentCapability)base.GetDefaultValue(HideProperty)) {
                base.Source.Hide = this.Hide;
            }
            if (this.Unhide != (DocumentCapability)base.GetDefaultValue(UnhideProperty)) {
                base.Source.Unhide = this.Unhide;
            }
            if (this.TabColor != (DocumentCapability)base.GetDefaultValue(TabColorProperty)) {
                base.Source.TabColor = this.TabColor;
            }
        }

        /// <summary>
        /// Updates at most one property per call, chosen by an exact, case-sensitive name match.
        /// Any other string, including a Source property name not mirrored here, leaves everything
        /// unchanged. The value has to be a DocumentCapability, since WPF validates the type on
        /// SetCurrentValue.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if (propertyName == "Insert") {
                base.SetCurrentValue(InsertProperty, value);
            }
            else if (propertyName == "Delete") {
                base.SetCurrentValue(DeleteProperty, value);
            }
            else if (propertyName == "Rename") {
                base.SetCurrentValue(RenameProperty, value);
            }
            else if (propertyName == "Hide") {
                base.SetCurrentValue(HideProperty, value);
            }
            else if (propertyName == "Unhide") {
                base.SetCurrentValue(UnhideProperty, value);
            }
            else if (propertyName == "TabColor") {
                base.SetCurrentValue(TabColorProperty, value);
            }
        }

        /// <summary>
        /// Copies every Source value into the properties with SetCurrentValue, and this raises the
        /// change callbacks. Any of those values that differs from the current one is therefore sent back
        /// to Source through UpdateSourceProperty. Like UpdateProperty, this keeps bindings.
        /// </summary>
        protected override void UpdateAllProperties() {
            // The six lines run in declaration order. Because a change callback can write to
            // Source in the middle of the sequence, later lines read Source after any such write.
            SetCurrentValue(InsertProperty, base.Source.Insert);
            SetCurrentValue(DeleteProperty, base.Source.Delete);
            SetCurrentValue(RenameProperty, base.Source.Rename);
            SetCurrentValue(HideProperty, base.Source.Hide);
            SetCurrentValue(UnhideProperty, base.Source.Unhide);
            SetCurrentValue(TabColorProperty, base.Source.TabColor);
        }
    }
}
