using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("MRC")]
[assembly: AssemblyDescription("Configures and watches motorized-roller controller nodes on a CAN bus.")]
[assembly: AssemblyProduct("MRC")]
[assembly: AssemblyCopyright("Copyright © MRC")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
