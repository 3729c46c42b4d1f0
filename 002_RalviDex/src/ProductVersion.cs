/*
 * Immutable major.minor.build version with a preview flag and optional suffix, parsed from dotted
 * text and queried through a set of feature gates. Most gates test major, then minor, directly; a
 * few compare EncodedValue, which packs the three parts into one integer. Several gates are
 * aliases that just call another gate.
 */
using System;

#nullable disable

internal sealed class ProductVersion
{
  private readonly bool preview;
  private readonly int major;
  private readonly int minor;
  private readonly int build;
  private readonly string suffix;

  public ProductVersion()
    : this(0, 0, 0, false, string.Empty)
  {
  }

  public ProductVersion(int major, int minor, int build, bool isPreview, string suffix = "")
  {
    // The suffix may be empty but not null; the default constructor yields 0.0.0 with no suffix.
    if (suffix == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399410905));
    this.major = major;
    this.minor = minor;
    this.build = build;
    this.preview = isPreview;
    this.suffix = suffix;
  }

  /// <summary>
  /// These shared instances are public mutable static fields; Version4_0 and Version4Plain hold the
  /// same values but are separate objects.
  /// </summary>
  public static ProductVersion Version6 = new ProductVersion(6, 0, 0, false, string.Empty);
  public static ProductVersion Version5 = new ProductVersion(5, 0, 0, false, string.Empty);
  public static ProductVersion Version4_4 = new ProductVersion(4, 4, 0, false, string.Empty);
  public static ProductVersion Version4_2 = new ProductVersion(4, 2, 0, false, string.Empty);
  public static ProductVersion Version4_1 = new ProductVersion(4, 1, 0, false, string.Empty);
  public static ProductVersion Version4_0 = new ProductVersion(4, 0, 0, false, string.Empty);
  public static ProductVersion Version3_2 = new ProductVersion(3, 2, 0, false, string.Empty);
  public static ProductVersion Version3_6 = new ProductVersion(3, 6, 0, false, string.Empty);
  public static ProductVersion Version4Plain = new ProductVersion(4, 0, 0, false, string.Empty);

  public static ProductVersion Parse(string text, bool isPreview)
  {
    // Splitting on both '.' and '-' gives "4.2.1" three parts with an empty suffix and "4.2.1-rc1"
    // four parts with suffix "rc1"; any other count, as in "4.2" or "4.2.1-rc-1", returns null.
    string[] parts = text.Split('.', '-');
    string suffix;
    if (parts.Length == 4)
      suffix = parts[3];
    else if (parts.Length == 3)
      suffix = string.Empty;
    else
      return null;
    ProductVersion version = new ProductVersion(TextHelpers2.ParseIntOrDefault(parts[0], 0), TextHelpers2.ParseIntOrDefault(parts[1], 0), TextHelpers2.ParseIntOrDefault(parts[2], 0), isPreview, suffix);
    // A major of 0 or less yields null, so "0.9.1" is rejected.
    return version.Major() <= 0 ? null : version;
  }

  public ProductVersion GetHigher(ProductVersion other)
  {
    return this.EncodedValue() > other.EncodedValue() ? other : this;
  }

  public bool IsPreview() => this.preview;

  public bool IsV2OrLater()
  {
    // Minor >= 0 holds for any non-negative minor, so this is effectively a test for major 2 or
    // higher.
    return this.Major() > 2 || this.Major() == 2 && this.Minor() >= 0;
  }

  public bool IsAtLeast2_2()
  {
    return this.Major() > 2 || this.Major() == 2 && this.Minor() >= 2;
  }

  public bool IsAtLeast2_4()
  {
    return this.Major() > 2 || this.Major() == 2 && this.Minor() >= 4;
  }

  public bool IsAtLeast2_5()
  {
    return this.Major() > 2 || this.Major() == 2 && this.Minor() >= 5;
  }

  public bool IsAtLeast2_6()
  {
    return this.Major() > 2 || this.Major() == 2 && this.Minor() >= 6;
  }

  public bool IsAtLeast2_8()
  {
    return this.Major() > 2 || this.Major() == 2 && this.Minor() >= 8;
  }

  public bool IsAtLeast3() => this.Major() >= 3;

  public bool IsAtLeast3_2()
  {
    return this.Major() > 3 || this.Major() == 3 && this.Minor() >= 2;
  }

  public bool IsAtLeast3_4()
  {
    return this.Major() > 3 || this.Major() == 3 && this.Minor() >= 4;
  }

  public bool IsAtLeast3_6()
  {
    return this.Major() > 3 || this.Major() == 3 && this.Minor() >= 6;
  }

  public bool IsAtLeast3_6_5()
  {
    // Above 3, or 3 with a minor over 6, is true; otherwise only 3.6 with build 5 or more passes,
    // so 3.6.4 is false while 3.6.5 and 3.7.0 are true.
    if (this.Major() <= 3)
    {
      if (this.Major() != 3 || this.Minor() <= 6)
        return this.Major() == 3 && this.Minor() == 6 && this.Build() >= 5;
    }
    return true;
  }

  public bool IsAtLeast4() => this.Major() >= 4;

  public bool SupportsAuthorizedCollections()
  {
    // Same shape at 4.0.5: 4.0.4 fails, while 4.0.5 and 4.1.0 pass.
    if (this.Major() <= 4)
    {
      if (this.Major() != 4 || this.Minor() <= 0)
        return this.Major() == 4 && this.Minor() == 0 && this.Build() >= 5;
    }
    return true;
  }

  public bool IsAtLeast4_1()
  {
    return this.Major() > 4 || this.Major() == 4 && this.Minor() >= 1;
  }

  public bool IsAtLeast4_2()
  {
    return this.Major() > 4 || this.Major() == 4 && this.Minor() >= 2;
  }

  public bool IsAtLeast4_4()
  {
    return this.Major() > 4 || this.Major() == 4 && this.Minor() >= 4;
  }

  /// <summary>The extended stats/validate option of GetUserDocument (4.4 and later).</summary>
  public bool IsFeatureSupported() => this.IsAtLeast4_4();

  public bool IsAtLeast5() => this.Major() >= 5;

  public bool IsAtLeast6() => this.Major() >= 6;

  public bool IsAtLeast100_2()
  {
    return this.Major() > 100 || this.Major() == 100 && this.Minor() >= 2;
  }

  public bool IsAtLeast3_2Compat() => this.IsAtLeast3_2();

  public bool SupportsCollation() => this.IsAtLeast3_4();

  public bool IsAtLeast3_4B() => this.IsAtLeast3_4();

  public bool IsAtLeast3_4C() => this.IsAtLeast3_4();

  public bool IsBelow5() => !this.IsAtLeast5();

  /// <summary>
  /// 30209 is the encoding of 3.2.9: (3*100+2)*100+9.
  /// </summary>
  public bool IsCodeAtLeast30209() => this.EncodedValue() >= 30209;

  /// <summary>3.6 and later: an arbiter's priority is left out (the replica member editor locks it).</summary>
  public bool SupportsEncryption() => this.EncodedValue() >= 30600;

  /// <summary>The schema scan's random-sample mode (the one unused 5.0 check).</summary>
  public bool SupportsBinary() => this.EncodedValue() >= 50000;

  public bool IsCodeAtLeast50000B() => this.EncodedValue() >= 50000;

  public bool IsAtLeast3_6Compat() => this.IsAtLeast3_6();

  public override string ToString()
  {
    // The separator between parts and the one before a suffix both come from StringLookup; the
    // suffix part is added only when it is non-empty.
    string text = $"{this.Major()}{StringLookup.GetString(-1399670158)}{this.Minor()}{StringLookup.GetString(-1399670158)}{this.Build()}";
    if (this.Suffix() != string.Empty)
      text = text + StringLookup.GetString(-1399675371) + this.Suffix();
    return text;
  }

  public int Major() => this.major;

  public int Minor() => this.minor;

  public int Build() => this.build;

  public string Suffix() => this.suffix;

  public string ToDisplayString() => this.ToString();

  /// <summary>
  /// For example, 3.6.5 encodes to 30605. The ordering matches version order only while minor and
  /// build stay below 100, since 3.100.0 also encodes to 40000, like 4.0.0.
  /// </summary>
  public int EncodedValue() => (this.Major() * 100 + this.Minor()) * 100 + this.Build();
}
