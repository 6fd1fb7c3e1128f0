// Lets part 010 override the internal members of the scheduler's stand-ins.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("010_DevExpressXtraScheduler")]
