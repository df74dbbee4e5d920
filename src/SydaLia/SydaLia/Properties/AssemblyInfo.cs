using System.Reflection;

[assembly: AssemblyTitle("Valnera Setting Tool")]
[assembly: AssemblyProduct("SydaLia")]
[assembly: AssemblyCompany("Valnera")]
[assembly: AssemblyVersion("1.0.4.6")]
