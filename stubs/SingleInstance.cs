// Stand-in for Microsoft.Shell's single-instance helper, outside code that is not in this
// repository: a named mutex finds the first instance, and a named pipe carries each later
// launch's arguments to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace Microsoft.Shell
{
	public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
	{
		private static Mutex _mutex;

		/// <summary>
		/// True in the first instance, which from then on hands the arguments of later launches to
		/// the application's SignalExternalCommandLineArgs on its UI thread. A later launch sends
		/// its arguments to the first instance and gets false.
		/// </summary>
		public static bool InitializeAsFirstInstance(string uniqueName, IList<string> args)
		{
			bool first;
			_mutex = new Mutex(true, uniqueName, out first);
			if (first)
			{
				new Thread(() => Listen(uniqueName)) {IsBackground = true}.Start();
				return true;
			}

			using (var pipe = new NamedPipeClientStream(".", uniqueName, PipeDirection.Out))
			{
				pipe.Connect(5000);
				using (var writer = new StreamWriter(pipe))
					foreach (string arg in args)
						writer.WriteLine(arg);
			}
			return false;
		}

		/// <summary>
		/// Called by the first instance when it ends.
		/// </summary>
		public static void Cleanup()
		{
			_mutex.ReleaseMutex();
			_mutex.Dispose();
		}

		private static void Listen(string pipeName)
		{
			while (true)
			{
				var args = new List<string>();
				using (var pipe = new NamedPipeServerStream(pipeName, PipeDirection.In))
				{
					pipe.WaitForConnection();
					using (var reader = new StreamReader(pipe))
						for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
							args.Add(line);
				}

				Application.Current.Dispatcher.BeginInvoke(new Action(() =>
					((TApplication) Application.Current).SignalExternalCommandLineArgs(args)));
			}
		}
	}
}
