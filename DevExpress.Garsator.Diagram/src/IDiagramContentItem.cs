/*
 * Defines a diagram item that shows arbitrary content inside a border with corner radii, extending
 * IDiagramItem with appearance settings that are saved with the diagram. The attributes on each
 * property control serialization, the properties panel category and display name, the editor
 * converter, and the default value a panel treats as unchanged.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Serializing;
using DevExpress.Diagram.Core.Attributes;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Garsator.Diagram.Native;

namespace DevExpress.Garsator.Diagram {
	public interface IDiagramContentItem : IDiagramItem {
		[XtraSerializableProperty]
		[DiagramCategory(DiagramCategory.Appearance)]
		[System.ComponentModel.DefaultValue(typeof(CornerRadius), "0")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableCornerRadiusConverter))]
		[PropertiesPanelDisplayName(DiagramControlStringId.CornerRadius)]
		CornerRadius CornerRadius { get; set; }

        /// <summary>
        /// The default string "1" is converted through the Thickness type's converter, so the
        /// default border is one unit on every side.
        /// </summary>
        [XtraSerializableProperty]
        [DiagramCategory(DiagramCategory.Appearance)]
        [System.ComponentModel.DefaultValue(typeof(Thickness), "1")]
        [System.ComponentModel.TypeConverter(typeof(ExpandableThicknessConverter))]
        [PropertiesPanelDisplayName(DiagramControlStringId.BorderThickness)]
        Thickness BorderThickness { get; set; }

        [XtraSerializableProperty]
		[DiagramCategory(DiagramCategory.Appearance)]
		[System.ComponentModel.DefaultValue(null)]
		Brush BorderBrush { get; set; }
		/// <summary>
		/// Content has only the serialization attribute, so it gets no category, default value or
		/// display name in the properties panel.
		/// </summary>
		[XtraSerializableProperty]
		object Content { get; set; }
	}
}
