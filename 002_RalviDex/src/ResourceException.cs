/*
 * An exception that carries only a message. It can be created only inside the assembly.
 */
#nullable disable
using System;

internal sealed class ResourceException : Exception
{
  internal ResourceException(string message)
    : base(message)
  {
  }
}
