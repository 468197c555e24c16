/*
 * Minimal INotifyPropertyChanged base: ToString gives the runtime type name, and OnPropertyChanged
 * raises PropertyChanged only when handlers exist.
 */
using System.ComponentModel;

namespace SolneNia.Shared {
	public class BRADATOProtoBuf : INotifyPropertyChanged {
		public override string ToString() => GetType().Name;

		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
