using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("QuickPixelizer")]
[assembly: AssemblyProduct("QuickPixelizer")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("QuickPixelizer.Tests")]
