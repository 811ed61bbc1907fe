using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("AT1000 Configurator")]
[assembly: AssemblyDescription("Reads, edits, saves and flashes AT1000 tracker profiles")]
[assembly: AssemblyProduct("AT1000 Configurator")]
[assembly: ComVisible(false)]

// Major must equal the major of ProfileSet's [Version]; Minor and Build are replaced by the
// FirmwareVersion setting at start.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
