/*
 * Resolves an SVG image for XAML by joining Path onto a resource base URI for the assembly that
 * defines IDiagramControl; the base URI is built once for the type.
 */
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using System;

namespace DevExpress.Garsator.Diagram {
	public class DiagramSvgImageExtension : SvgImageSourceExtension {
		static readonly Uri BaseUri = AssemblyHelper.GetResourceUri(typeof(IDiagramControl).Assembly, string.Empty);
		public string Path { get; set; }
		protected override Uri CreateSvgUri(IServiceProvider provider) {
			return new Uri(BaseUri, Path);
		}
	}
}
