// Lets part 004 reach the internal members of the stand-ins, as the framework's own assembly would.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("004_DevExpress")]
