// Lets the data-access part override the internal members of the framework stand-ins.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DevExpress.Garsator.DataAccess.v20.1")]
