// Stand-in for DevExpress.Xpf.Grid: maps the DevExpress grid XAML namespace onto this assembly.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
