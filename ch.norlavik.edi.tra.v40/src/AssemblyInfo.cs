using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DriveTests")]
