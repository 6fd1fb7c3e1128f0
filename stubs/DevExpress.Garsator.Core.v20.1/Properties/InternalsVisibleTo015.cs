// Grants part 015 the stand-ins' internal members, as the diagram control's own assembly would have them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("015_DevExpressGarsatorDiagram")]
