// Lets part 013 reach and override the framework's internal members, as it did when it shared the framework's assembly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("013_DevExpressGarsatorGantt")]
