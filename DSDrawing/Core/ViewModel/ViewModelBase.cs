using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DSDrawing.Core.ViewModel
{
	/// <summary>
	/// Base of the view models: raises PropertyChanged for the views bound to them.
	/// </summary>
	public abstract class ViewModelBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Stores the value and raises PropertyChanged for the calling property, also when the
		/// value is the same.
		/// </summary>
		protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			field = value;
			OnPropertyChanged(propertyName);
		}
	}
}
