using System.Runtime.InteropServices;

// Program.Main names its single-instance mutex after this Guid.
[assembly: Guid("60822620-5315-48ba-97f6-db4c5486a29c")]
