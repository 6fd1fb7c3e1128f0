// Lets part 014 reach the internal members of the code view's stand-ins, as it did when it shared the framework's assembly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("014_DevExpressGarsatorCodeView")]
