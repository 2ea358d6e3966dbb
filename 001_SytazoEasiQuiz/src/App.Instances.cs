/*
 * Ends every other running process with this process's name, logging each pid before handing it to
 * App.TryToKillProcess.
 */
using System.Diagnostics;
using System.Linq;
using Sytazo.Composition;
using Log = Sytazo.IO.Log;

namespace Sytazo.EasiQuiz
{
	public partial class App : System.Windows.Application, IAppLifeCycle
	{
		private static void KillOtherInstances()
		{
			Process thisProc = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcessesByName(thisProc.ProcessName);
			if (processes.Length > 1)
			{
				// Filtering by Id keeps the current process out of the kill list.
				foreach (Process process in from p in processes
				where p.Id != thisProc.Id
				select p)
				{
					Log.Info(string.Format("To kill running server: pid = {0}", process.Id));
					App.TryToKillProcess(process);
				}
			}
		}
	}
}
