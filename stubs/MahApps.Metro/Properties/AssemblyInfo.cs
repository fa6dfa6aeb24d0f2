// Stand-in for MahApps.Metro: maps the MahApps controls XAML namespace onto this assembly.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
