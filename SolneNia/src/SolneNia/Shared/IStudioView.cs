using System;

namespace SolneNia.Shared
{
	/// <summary>
	/// Represents a Type that will be displayed in the main window, next to Home.
	/// </summary>
	public interface IStudioView
	{
		/// <summary>
		/// Text shown for this view in the main window.
		/// </summary>
		string Title { get; }

		/// <summary>
		/// Orders views relative to one another in the main window.
		/// </summary>
		int SortOrder { get; }
	}
}
