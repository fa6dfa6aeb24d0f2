// Stand-in for Prism 4's XAML namespace mapping: XAML may name the Prism regions namespace as
// "http://www.codeplex.com/prism", as Prism 4's assembly declares.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.codeplex.com/prism", "Microsoft.Practices.Prism.Regions")]
