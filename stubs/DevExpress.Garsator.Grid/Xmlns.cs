// Maps the control suite's grid XAML namespace URI to the grid stand-ins.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Garsator.Grid")]
