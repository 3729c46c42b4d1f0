/*
 * Exception type that carries only a caller-supplied message, passed straight to the base
 * Exception.
 */
using System;

internal sealed class AppException : Exception
{
   public AppException(string message) : base(message)
   {
   }
}
