// Compile-only stand-in for Telerik UI for WPF: maps the Telerik XAML namespace to the CLR
// namespaces of this assembly that the GUI's XAML uses, so XAML can write telerik:RadGridView
// and the like.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Diagrams.Extensions")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]
