/*
 * Maps the UuidEncoding enum to three forms: a display label, a short config key for settings
 * storage, and a UuidRepresentation value. Each From method compares its input against the
 * matching To method's output for each value in turn, so the two directions always share one set
 * of strings. Unrecognised input falls back to Native instead of throwing, while the To methods
 * throw ArgumentOutOfRangeException for any value outside the four named cases.
 */
using RalviDex;

using System;

public static class UuidEncodingConverter
{
  public static string ToDisplayName(UuidEncoding encoding)
  {
    switch (encoding)
    {
      case UuidEncoding.Native:
        return "Show as is";
      case UuidEncoding.DotNet:
        return ".Net encoding";
      case UuidEncoding.Java:
        return "Java encoding";
      case UuidEncoding.Python:
        return "Python encoding";
      default:
        throw new ArgumentOutOfRangeException("uuidEncoding");
    }
  }

  /// <summary>
  /// Example: "Java encoding" matches on the third comparison and yields Java, while "java
  /// encoding" matches nothing because == is case-sensitive, and so yields Native.
  /// </summary>
  public static UuidEncoding FromDisplayName(string name)
  {
    if (name == UuidEncodingConverter.ToDisplayName(UuidEncoding.Native))
      return UuidEncoding.Native;
    if (name == UuidEncodingConverter.ToDisplayName(UuidEncoding.DotNet))
      return UuidEncoding.DotNet;
    if (name == UuidEncodingConverter.ToDisplayName(UuidEncoding.Java))
      return UuidEncoding.Java;
    if (name == UuidEncodingConverter.ToDisplayName(UuidEncoding.Python))
      return UuidEncoding.Python;
    return UuidEncoding.Native;
  }

  public static string ToConfigName(UuidEncoding encoding)
  {
    switch (encoding)
    {
      case UuidEncoding.Native:
        return "Native";
      case UuidEncoding.DotNet:
        return "Net";
      case UuidEncoding.Java:
        return "Java";
      case UuidEncoding.Python:
        return "Python";
      default:
        throw new ArgumentOutOfRangeException("uuidEncoding");
    }
  }

  /// <summary>
  /// Reads what ToConfigName writes. ViewSettings passes an empty string when the key is missing,
  /// and that string falls through every comparison to Native.
  /// </summary>
  public static UuidEncoding FromConfigName(string name)
  {
    if (name == UuidEncodingConverter.ToConfigName(UuidEncoding.Native))
      return UuidEncoding.Native;
    if (name == UuidEncodingConverter.ToConfigName(UuidEncoding.DotNet))
      return UuidEncoding.DotNet;
    if (name == UuidEncodingConverter.ToConfigName(UuidEncoding.Java))
      return UuidEncoding.Java;
    if (name == UuidEncodingConverter.ToConfigName(UuidEncoding.Python))
      return UuidEncoding.Python;
    return UuidEncoding.Native;
  }

  public static UuidRepresentation ToRepresentation(UuidEncoding encoding)
  {
    switch (encoding)
    {
      case UuidEncoding.Native:
        return UuidRepresentation.Native;
      case UuidEncoding.DotNet:
        return UuidRepresentation.CSharpLegacy;
      case UuidEncoding.Java:
        return UuidRepresentation.JavaLegacy;
      case UuidEncoding.Python:
        return UuidRepresentation.PythonLegacy;
      default:
        throw new ArgumentOutOfRangeException("uuidEncoding");
    }
  }
}
