/*
 * A labelled item with a required string value. Only the constructor sets it.
 */
#nullable disable
using System;

internal sealed class TextValueItem : NamedItem3
{
  private string value;

  public TextValueItem(string label, string value)
    : base(label)
  {
    // A null value throws before SetValue runs, and the private setter keeps the value unchanged
    // afterwards.
    this.SetValue(value != null ? value : throw new ArgumentNullException(StringLookup.GetString(-1399410841)));
  }

  public string GetValue() => this.value;

  private void SetValue(string value)
  {
    this.value = value;
  }
}
