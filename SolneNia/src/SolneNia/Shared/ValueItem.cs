/*
 * Wraps a single value so that changing it raises PropertyChanged, while assigning an equal value,
 * including null over null, raises nothing.
 */
using System.ComponentModel;

namespace SolneNia.Shared;

public class ValueItem<T> : INotifyPropertyChanged
{
	public ValueItem()
	{

	}
	public ValueItem(T v)
	{
		Value = v;
	}

	T _value;
	public T Value
	{
		get => _value;
		set
		{
			if (Equals(_value, value)) return;
			_value = value;
			OnPropertyChanged(nameof(Value));
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	public void OnPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	public override string ToString()
	{
		// For example, an int item holding 5 prints "Int32: 5".
		return $"{typeof(T).Name}: {Value}";
	}
}
