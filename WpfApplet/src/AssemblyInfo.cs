using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("WpfAppletTests")]
