// Maps the XAML namespaces part 015's markup uses to the stand-ins' CLR namespaces.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Garsator.Core")]
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Garsator.Editors")]
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/ribbon", "DevExpress.Garsator.Ribbon")]
