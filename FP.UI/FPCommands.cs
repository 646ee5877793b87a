/*
 * Defines five application-wide routed UI commands. The static constructor builds each one once,
 * and read-only static properties expose them, so every user gets the same instance. Only Export
 * has a default key gesture, Ctrl+E.
 */
using System.Windows.Input;

namespace FP.UI
{
	public static class FPCommands
	{
		static FPCommands()
		{
			// All five commands use FPCommands as the owner type. The second argument becomes the
			// command's Name, and an underscore in the text marks a menu access key.
			_toggleFullScreen = new RoutedUICommand("_Full Screen", "ToggleFullScreen", typeof(FPCommands));
			_export = new RoutedUICommand("Export", "Export", typeof(FPCommands), new InputGestureCollection(new[] {new KeyGesture(Key.E, ModifierKeys.Control)}));
			_update = new RoutedUICommand("_Check for Updates...", "Update", typeof(FPCommands));
			_onlineResources = new RoutedUICommand(@"_Online Resources(http://freehand/help/)", "OnlineResources", typeof(FPCommands));
			_about = new RoutedUICommand("About", "About", typeof(FPCommands));
		}

		private static readonly RoutedUICommand _toggleFullScreen;
		private static readonly RoutedUICommand _export;
		private static readonly RoutedUICommand _update;
		private static readonly RoutedUICommand _onlineResources;
		private static readonly RoutedUICommand _about;

		public static RoutedUICommand Update
		{
			get { return _update; }
		}

		public static RoutedUICommand OnlineResources
		{
			get { return _onlineResources; }
		}

		public static RoutedUICommand Export
		{
			get { return _export; }
		}

		public static RoutedUICommand ToggleFullScreen
		{
			get { return _toggleFullScreen; }
		}

		public static RoutedUICommand About
		{
			get { return _about; }
		}
	}
}
