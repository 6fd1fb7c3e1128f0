// Stand-in for the control suite's XAML namespace mappings that part 006's XAML uses (absent framework).
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Garsator.Editors")]
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Garsator.Spreadsheet.Localization")]
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Garsator.Core")]
