// Stand-in for the document viewer's page contract (absent framework).
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.DocumentViewer {
    public interface IPage {
        Size PageSize { get; }
    }
}
