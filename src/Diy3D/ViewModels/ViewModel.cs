/*
 * Base class raising PropertyChanged for derived view models.
 */
using System.ComponentModel;

namespace Diy3D.ViewModels {
	public class ViewModel : INotifyPropertyChanged {
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Empty default handler keeps the event non-null.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged = delegate { };
	}
}
