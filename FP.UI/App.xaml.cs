using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Shell;

namespace FP.UI
{
	/// <summary>
	/// The program: one instance runs; a later launch hands its arguments to it and exits.
	/// </summary>
	public partial class App : Application, ISingleInstanceApp
	{
		[STAThread]
		public static void Main(string[] args)
		{
			if (!SingleInstance<App>.InitializeAsFirstInstance("FP.UI", args))
				return;

			var app = new App();
			app.InitializeComponent();
			app.Run();
			SingleInstance<App>.Cleanup();
		}

		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);
			MainWindow = new FreehandPainterWindow();
			MainWindow.Show();
			// A file argument is opened once the window has loaded and ArtworkSection has
			// registered its dialogs.
			Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
				new Action(() => SignalExternalCommandLineArgs(e.Args)));
		}

		/// <summary>
		/// Opens the file argument, if any, and brings the window forward; not handled while a
		/// dialog is shown.
		/// </summary>
		public bool SignalExternalCommandLineArgs(IList<string> args)
		{
			if (FreehandPainterWindow.IsDialogShown)
				return false;

			var window = (FreehandPainterWindow) MainWindow;
			if (args.Count > 0)
				window.artworkSection.openFile(args[0]);
			if (window.WindowState == WindowState.Minimized)
				window.WindowState = WindowState.Normal;
			window.Activate();
			return true;
		}
	}
}
