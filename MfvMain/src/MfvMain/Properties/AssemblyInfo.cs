using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MfvTests")]
