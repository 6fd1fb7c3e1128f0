// Lets the parts that override or read the framework's internal members reach them, as they did when they shared its assemblies.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DevExpress.Garsator.Grid.v20.1")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("004_DevExpress")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("010_DevExpressXtraScheduler")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("012_DevExpressGarsatorSpellChecker")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("014_DevExpressGarsatorCodeView")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("015_DevExpressGarsatorDiagram")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("013_DevExpressGarsatorGantt")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("005_DevExpressGarsatorScheduling")]
