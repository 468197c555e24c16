/*
 * An exception carrying a message and an inner cause, nothing more.
 */
using System;

namespace SolneNia.Logging
{
    public class BRADATOLogException : Exception
    {
        public BRADATOLogException(string message, Exception innerException) : base(message, innerException) { }
    }
}
