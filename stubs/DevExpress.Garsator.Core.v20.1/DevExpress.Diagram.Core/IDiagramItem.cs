// Stand-in for the diagram core's item contract (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public interface IDiagramItem {
        bool ClipItemsToBounds { get; set; }
        bool IsTabStop { get; set; }
        bool? CanRotate { get; set; }
        double Angle { get; set; }
        object Tag { get; set; }
        object DataContext { get; set; }
        IEnumerable<string> GetHiddenProperties();
        void OnAttached(IDiagramControl diagram);
        void OnDetached(IDiagramControl diagram);
        bool IsTextEditMode { get; set; }
        void SetLogicalParent(IDiagramControl diagram);
        IList<IDiagramItem> NestedItems { get; }
        double FontSize { get; set; }
        DiagramItemController Controller { get; }
        bool IsSelected { get; set; }
        Size Size { get; set; }
        Size MinSize { get; set; }
        Size ActualSize { get; }
        IEnumerable<PropertyDescriptor> GetEditableProperties();
        void ApplyCustomStyles();
        void Destroy();
        void OnRemoved();
        PlatformCache PlatformCache { get; }
        ThicknessInfo Padding { get; set; }
        VerticalAlignmentKind VerticalContentAlignment { get; set; }
        TextAlignmentKind TextAlignment { get; set; }
        BrushInfo Foreground { get; set; }
        BrushInfo Background { get; set; }
        BrushInfo Stroke { get; set; }
        TextDecorationKind TextDecorations { get; set; }
        FontStretchKind FontStretch { get; set; }
        FontWeightKind FontWeight { get; set; }
        FontStyleKind FontStyle { get; set; }
        FontFamilyInfo FontFamily { get; set; }
        DiagramDoubleCollection StrokeDashArray { get; set; }
        ThicknessInfo ActualPadding { get; set; }
        double CalcTextBoxBestHeight(string text, Size sz);
        double CalcTextBoxMinWidth();
        bool HideColorProperties { get; }
        Action ApplyBinding(string targetPropertyName, string[] propertyNames, Func<object[], object> evaluator, Func<object, object> backEvaluator);
        bool AreSubordinatesVisible { get; set; }
        void UpdateVisibility();
        void UpdateActualSize();
        DiagramPointCollection ActualConnectionPoints { get; set; }
    }
}
