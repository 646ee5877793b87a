using System;
using System.Collections.Generic;

namespace FP.Core
{
	/// <summary>
	/// Carries a view model's messages to its view: Send runs the action the view registered for
	/// that message, at once, so the view's answer can be read back right after.
	/// </summary>
	public class Messenger
	{
		private readonly Dictionary<string, Action> _actions = new Dictionary<string, Action>();

		/// <summary>
		/// A later registration of the same message replaces the earlier one.
		/// </summary>
		public void Register(string message, Action action)
		{
			_actions[message] = action;
		}

		/// <summary>
		/// A message that nothing registered does nothing.
		/// </summary>
		public void Send(string message)
		{
			Action action;
			if (_actions.TryGetValue(message, out action))
				action();
		}
	}
}
