/*
 * Holds a converter registry and refuses to be created without one.
 */
#nullable disable
using System;

internal sealed partial class ArgumentGuard
{
  private readonly IConverterRegistry converterRegistry;

  public ArgumentGuard(IConverterRegistry converterRegistry)
  {
    // A null registry throws ArgumentNullException here, so the field is never null afterwards.
    this.converterRegistry = converterRegistry != null ? converterRegistry : throw new ArgumentNullException(StringLookup.GetString(-1399415609));
  }
}
