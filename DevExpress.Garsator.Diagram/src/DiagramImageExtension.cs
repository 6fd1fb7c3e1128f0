/*
 * Loads a BitmapImage from a manifest resource, named by Source, in the assembly that defines
 * IDiagramControl, and hands it to XAML as a markup extension value; the resource stream is
 * disposed once the image is built.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Diagram {
	public class DiagramImageExtension : MarkupExtension {
		public string Source { get; set; }
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return GetDiagramImage(Source);
		}
		public static BitmapImage GetDiagramImage(string source) {
			BitmapImage image = null;
			using(Stream stream = typeof(IDiagramControl).Assembly.GetManifestResourceStream(source))
				image = ImageHelper.CreateImageFromStream(stream);
			return image;
		}
	}
}
