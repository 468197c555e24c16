using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// The base of the resource model's data classes (keys, pointers, flags, parts): it raises
    /// PropertyChanged for the setters and carries the IsChanged mark the package reads.
    /// </summary>
    public abstract class DataObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set by the setters that change data; the package clears it once the data is read or
        /// saved.
        /// </summary>
        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public virtual bool IsChanged { get; set; }

        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
