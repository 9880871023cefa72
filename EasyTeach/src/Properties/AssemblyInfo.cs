using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EasyTeach")]
[assembly: AssemblyDescription("Offline evaluation of MP85A curve files")]
[assembly: AssemblyProduct("EASYteach")]
[assembly: AssemblyCopyright("Copyright (C) 2026")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
