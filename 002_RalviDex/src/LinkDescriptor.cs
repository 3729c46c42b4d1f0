using System;

internal sealed class LinkDescriptor
{
  private string key;
  private string value;
  private string group;
  private string hint;

  /// <summary>
  /// Key and value must be non-null; group and hint default to empty strings instead of null.
  /// </summary>
  internal LinkDescriptor(string methodName, string entryClassName, string runtimeVersion = "", string targetFramework = "")
  {
    if (methodName == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399813162));
    if (entryClassName == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399813159));
    this.SetKey(methodName);
    this.SetValue(entryClassName);
    this.SetGroup(runtimeVersion);
    this.SetHint(targetFramework);
  }

  internal string GetKey() => this.key;

  private void SetKey(string value) => this.key = value;

  internal string GetValue() => this.value;

  private void SetValue(string value) => this.value = value;

  /// <summary>
  /// Throws NullReferenceException if the hint is null, which the constructor allows when null is
  /// passed explicitly.
  /// </summary>
  internal bool HasHint() => this.GetHint().Contains(StringLookup.GetString(-1399813140));

  internal string GetGroup() => this.group;

  private void SetGroup(string value) => this.group = value;

  internal string GetHint() => this.hint;

  private void SetHint(string value) => this.hint = value;
}
