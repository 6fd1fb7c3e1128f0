/*
 * Diagram item for PDF content controls. It shows an SVG icon and always offers a smart tag backed
 * by a PDF content view model. Its controller creates an XRPdfContentAdorner, a plain XRAdorner
 * subclass with its own default style key.
 */
using System.Windows.Media;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.SmartTags;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class XRPdfContentDiagramItem : SimpleXRControlDiagramItemBase {
        /// <summary>
        /// The SVG image source is requested on every read. This property does not cache it.
        /// </summary>
        public override ImageSource Icon { get { return ReportDesignerImageLoader.GetSvgImageSource("Images/SVG/Controls/XRPdfContent.svg"); } }
        static XRPdfContentDiagramItem() {
            DependencyPropertyRegistrator<XRPdfContentDiagramItem>.New()
                   .OverrideDefaultStyleKey();
        }
        protected internal override bool ShouldCreateSmartTag { get { return true; } }
        public XRPdfContentDiagramItem() : base(false) {
        }
        protected override XRDiagramItemControllerBase CreateXRItemController() {
            return new PdfContentControlDiagramItemController(this);
        }
        protected internal override SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new XRPdfContentSmartTagViewModel(reportModel);
        }
        class PdfContentControlDiagramItemController : SimpleXRControlDiagramItemController {
            /// <summary>
            /// Replaces the controller's default adorner with the PDF content adorner for this
            /// item.
            /// </summary>
            protected override XRAdorner CreateXRAdorner() {
                return new XRPdfContentAdorner(Item);
            }
            public PdfContentControlDiagramItemController(SimpleXRControlDiagramItemBase item) : base(item) {
            }
        }
    }
    public class XRPdfContentAdorner : XRAdorner {
        /// <summary>
        /// Registers a default style key for the adorner type, so a style keyed to
        /// XRPdfContentAdorner applies to it.
        /// </summary>
        static XRPdfContentAdorner() {
            DependencyPropertyRegistrator<XRPdfContentAdorner>.New().
                OverrideDefaultStyleKey();
        }
        public XRPdfContentAdorner(DevExpress.Garsator.Diagram.DiagramItem item) : base(item) {
        }
    }
}
