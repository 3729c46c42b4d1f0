/*
 * Builds product display strings from settings and a usage limit. The full name is the product
 * name, a lookup separator, then a status suffix chosen by license state.
 */
using System;

#nullable disable
internal sealed class DisplayNameProvider : IPageInfo
{
  private readonly ISettingsProvider settings;
  private readonly UsageLimit usageLimit;

  public DisplayNameProvider(ISettingsProvider settings, UsageLimit usageLimit)
  {
    if (settings == null)
      throw new ArgumentNullException(nameof (settings));
    if (usageLimit == null)
      throw new ArgumentNullException(nameof (usageLimit));
    this.settings = settings;
    this.usageLimit = usageLimit;
  }

  public string GetName()
  {
    return this.settings.GetProductName();
  }

  public string GetFullName()
  {
    return this.settings.GetProductName() + StringLookup.GetString(-1399676288) + this.GetStatusSuffix();
  }

  public string GetStatusSuffix()
  {
    // A permanent usage limit takes precedence over any license. A missing license and the Basic
    // kind yield the same suffix, and any unlisted kind yields an empty string.
    if (this.usageLimit.IsPermanent())
      return StringLookup.GetString(-1399414064);
    if (this.usageLimit.GetLicense() == null)
      return StringLookup.GetString(-1399414023);
    switch (this.usageLimit.GetLicense().GetKind())
    {
      case ChoiceKind.Basic:
        return StringLookup.GetString(-1399414023);
      case ChoiceKind.Standard:
        return StringLookup.GetString(-1399729583);
      case ChoiceKind.Extended:
        return StringLookup.GetString(-1399414252);
      default:
        return string.Empty;
    }
  }

  public bool IsActive()
  {
    // Active means permanent only; holding a license of any kind does not count.
    return this.usageLimit.IsPermanent();
  }
}
