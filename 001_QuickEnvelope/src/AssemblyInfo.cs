using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("QuickEnvelope")]
[assembly: AssemblyDescription("A Sony Vegas script which creates envelopes on selected audio tracks")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Software")]
[assembly: AssemblyProduct("QuickEnvelope")]
[assembly: AssemblyCopyright("Copyright © 2007-2009")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]
[assembly: Guid("6fc8c4ae-a69b-417e-8226-ae607ebceca6")]

[assembly: AssemblyVersion("1.0.*")]
