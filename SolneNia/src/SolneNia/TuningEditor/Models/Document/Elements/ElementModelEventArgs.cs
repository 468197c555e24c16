/*
 * Carries the element affected by a change and the kind of change, added, removed or default, to
 * event handlers.
 */
using System;
#nullable enable

namespace SolneNia.TuningEditor.Models.Document.Elements
{
  public class ElementModelEventArgs : EventArgs
  {
    public IElementModel ElementModel { get; }

    public ElementModelChangeType Type { get; }

    public ElementModelEventArgs(IElementModel elementModel, ElementModelChangeType type)
    {
      ElementModel = elementModel;
      Type = type;
    }
  }
}
