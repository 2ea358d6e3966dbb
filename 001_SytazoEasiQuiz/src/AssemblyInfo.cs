internal static class __AssemblyInfo__
{
	internal const string Version = "5.1.4";
}
