using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("20.1.12.0")]
[assembly: AssemblyFileVersion("20.1.12.0")]
