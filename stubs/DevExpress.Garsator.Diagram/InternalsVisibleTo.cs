// Lets part 003 reach the diagram control stand-in's internal members, as it reached the diagram assembly's.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DevExpress.Garsator.Reports.UserDesigner")]
