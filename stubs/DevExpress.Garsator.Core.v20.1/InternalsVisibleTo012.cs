// Lets part 012 override the internal members of the spell checker's stand-ins.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("012_DevExpressGarsatorSpellChecker")]
