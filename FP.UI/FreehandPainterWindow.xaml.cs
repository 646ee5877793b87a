using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FP.Core.ViewModel;
using FP.UI.Properties;

namespace FP.UI
{
	/// <summary>
	/// The main window: the artwork section under a menu of the artwork, edit and FPCommands.
	/// </summary>
	public partial class FreehandPainterWindow : Window
	{
		public FreehandPainterWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True while ArtworkSection shows a dialog; a later launch's file is not opened then.
		/// </summary>
		public static bool IsDialogShown { get; set; }

		private FreehandPainterViewModel ViewModel
		{
			get { return (FreehandPainterViewModel) DataContext; }
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = !ViewModel.ArtworkSectionViewModel.Exit();
		}

		/// <summary>
		/// The menu is a focus scope of its own, so the edit commands are aimed at the sketchpad
		/// shown now.
		/// </summary>
		private void EditMenu_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			foreach (MenuItem item in ((MenuItem) sender).Items)
				item.CommandTarget = artworkSection.ArtworkListView.CurrentSketchpad;
		}

		private void ToggleFullScreen_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			bool isFullScreen = WindowStyle == WindowStyle.None;
			// Normal first, so that maximizing a borderless window covers the task bar too.
			WindowState = WindowState.Normal;
			WindowStyle = isFullScreen ? WindowStyle.SingleBorderWindow : WindowStyle.None;
			WindowState = isFullScreen ? WindowState.Normal : WindowState.Maximized;
		}

		private void Export_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			ViewModel.ArtworkSectionViewModel.ExportCommand.Execute(null);
		}

		/// <summary>
		/// The address in the settings holds the newest version's number.
		/// </summary>
		private async void Update_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			Version running = Assembly.GetExecutingAssembly().GetName().Version;
			string message;
			try
			{
				using (var client = new WebClient())
				{
					Version newest = Version.Parse((await client.DownloadStringTaskAsync(Settings.Default.UpdateAddress)).Trim());
					message = newest > running
						? "Version " + newest + " is available; this is version " + running + "."
						: "This version, " + running + ", is the newest.";
				}
			}
			catch (Exception exception)
			{
				message = "The check for updates failed: " + exception.Message;
			}

			MessageBox.Show(this, message, "Check for Updates", MessageBoxButton.OK, MessageBoxImage.Information);
		}

		private void OnlineResources_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			Process.Start("http://freehand/help/");
		}

		private void About_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			MessageBox.Show(this, name.Name + " " + name.Version, "About", MessageBoxButton.OK, MessageBoxImage.Information);
		}
	}
}
