// Stand-in for DevExpress.Xpf.Map: maps the DevExpress map XAML namespace to the stand-in types.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/map", "DevExpress.Xpf.Map")]
