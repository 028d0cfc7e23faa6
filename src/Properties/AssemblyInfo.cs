using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyProduct("QuickPixelizer")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("QuickPixelizer.Tests")]
