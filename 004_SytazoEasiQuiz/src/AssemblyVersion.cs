using System.Reflection;

[assembly: AssemblyVersion(__AssemblyInfo__.Version)]
[assembly: AssemblyFileVersion(__AssemblyInfo__.Version)]
