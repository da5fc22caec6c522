using System.Runtime.InteropServices;

// InitMixLogicUserDatabase names its single-instance mutex after this Guid.
[assembly: Guid("5d0c8f4e-2b71-4c3a-9a6e-7f1e3b9c2a40")]

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BackEnd.Tests")]
