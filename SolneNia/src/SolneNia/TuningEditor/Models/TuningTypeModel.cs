/*
 * Holds the name of a tunable type. The name is set once in the constructor and cannot change
 * afterwards. The class adds no other state or behaviour to the ViewModelBase it derives from.
 */
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models;

/// <summary>
/// Model for a tunable type
/// </summary>
public class TuningTypeModel : ViewModelBase
{
	// -------------------------------------------------------------------------------------------
	// Constructors
    // -------------------------------------------------------------------------------------------
	public TuningTypeModel(string name) {
		this.Name = name;
	}

	// -------------------------------------------------------------------------------------------
	// Properties
    // -------------------------------------------------------------------------------------------
	public string Name { get; }
}
