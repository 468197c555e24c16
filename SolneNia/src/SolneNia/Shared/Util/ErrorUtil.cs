/*
 * Walks an exception's InnerException chain, starting with the exception itself, and returns the
 * first one of the requested type, or null.
 */
using System;

namespace SolneNia.Shared.Util
{
    public static class ErrorUtil
    {
        public static TException FindInnerException<TException>(this Exception e) where TException : Exception
        {
            var inner = e;
            
            while(!(inner is TException) && inner.InnerException != null) {
                inner = inner.InnerException;
            }

            return inner as TException;
        }
 
    }
}
