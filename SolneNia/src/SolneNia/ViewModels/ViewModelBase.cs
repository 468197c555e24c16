using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// The base of the program's view models: property change notification.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private bool is_changed;
        private bool is_busy;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set by the view models when their data is edited, cleared when it is saved.
        /// </summary>
        public bool IsChanged
        {
            get => is_changed;
            set => Set(ref is_changed, value);
        }

        /// <summary>
        /// Set while the view model runs a long job, so the screen can hold other commands back.
        /// </summary>
        public bool IsBusy
        {
            get => is_busy;
            set => Set(ref is_busy, value);
        }

        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the field and raises PropertyChanged when the value changes.
        /// </summary>
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
