// Lets the test project reach the part's internal date rules; GenerateAssemblyInfo is off, so the
// InternalsVisibleTo item in the project file is not turned into an attribute by itself.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
