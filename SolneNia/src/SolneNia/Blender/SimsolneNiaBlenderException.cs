/*
 * Exception holding a title and a message; Message hides the base property, so code reading
 * Exception.Message gets the default text instead.
 */
using System;

namespace SolneNia.Blender;

public class SimsolneNiaBlenderException : Exception
{
    public SimsolneNiaBlenderException(string title, string message)
    {
        Title = title;
        Message = message;
    }

    public string Title { get; private set; }
    public new string Message { get; private set; }
}
