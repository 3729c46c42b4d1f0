/*
 * Immutable label, value and suffix strings; the constructor rejects null for each, and an omitted
 * suffix becomes an empty string.
 */
using System;

internal sealed class LabelledValue
{
  private readonly string label;
  private readonly string value;
  private readonly string suffix;

  public LabelledValue(string label, string value, string suffix = "")
  {
    if (label == null)
      throw new ArgumentNullException("eventType");

    if (value == null)
      throw new ArgumentNullException("details");

    if (suffix == null)
      throw new ArgumentNullException("connectionAlias");

    this.label = label;
    this.value = value;
    this.suffix = suffix;
  }

  public string GetLabel()
  {
    return label;
  }

  public string GetValue()
  {
    return value;
  }

  public string GetSuffix()
  {
    return suffix;
  }
}
