using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("DaldeFen")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("http://www.instrument-vendor.example")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("Copyright © 2025 by Sample Instruments GmbH. All rights reserved.")]
[assembly: AssemblyTrademark("Contains ADO technology by Microsoft Corporation.")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("1.18.0.543")]

[assembly: ComVisible(false)]
